/*
 * Lets the user edit a brush as a background colour with its own transparency, plus an optional
 * hatch pattern with a foreground colour, and shows a live preview. The constructor splits the
 * incoming colour into an opaque button colour and an inverted trackbar value. Each control event
 * ends in UpdatePreview, which reads the public properties back into the preview panel.
 */
namespace Brividor.DorriVio {
    using BrushesHelper = global::Brividor.VelriTra.Drawing.BrushesHelper;
    using Color = global::System.Drawing.Color;
    using Drawing2D = global::System.Drawing.Drawing2D;
    using EventArgs = global::System.EventArgs;
    using Form = global::System.Windows.Forms.Form;
    using FormBorderStyle = global::System.Windows.Forms.FormBorderStyle;
    public partial class BrushDialog : Form {
        public BrushDialog(Color alphaBackColour, Color alphaForeColour, Drawing2D.HatchStyle? hatchStyle, int[] customColours) {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
            // Alpha is stripped here because the trackbar holds it instead, inverted, so alpha 200
            // becomes trackbar value 55.
            this.alphaBackButton.BackColor = Color.FromArgb(255, alphaBackColour);
            this.alphaBackButton.ColourDialogCustomColours = customColours;
            this.alphaBackTrackbar.Value = 255 - alphaBackColour.A;
            for (int i = 0; i <= 52; i++) {
                string name = global::System.Enum.GetName(typeof(Drawing2D.HatchStyle), i);
                this.patternCombo.Items.Add(name);
            }
            if (!hatchStyle.HasValue) {
                this.patternCombo.SelectedIndex = 0;
                this.alphaForeButton.Visible = false;
            } else {
                // Combo index 0 stands for no hatch, so hatch value n sits at index n + 1.
                this.patternCombo.SelectedIndex = (int)hatchStyle.Value + 1;
                this.alphaForeButton.Visible = true;
                // An Empty foreground leaves the button's existing colour in place.
                if (alphaForeColour != Color.Empty) {
                    this.alphaForeButton.BackColor = alphaForeColour;
                }
            }
            UpdatePreview();
        }
        /// <summary>
        /// All three values are set before ColourChanged is called, so the panel redraws with the
        /// new values.
        /// </summary>
        private void UpdatePreview() {
            this.previewPanel.AlphaBackColour = this.AlphaBackColour;
            this.previewPanel.AlphaForeColour = this.AlphaForeColour;
            this.previewPanel.HatchStyle = this.HatchStyle;
            this.previewPanel.ColourChanged();
        }
        public Color AlphaBackColour {
            get {
                // Trackbar value 55 gives alpha 200, so a higher trackbar value gives a more
                // transparent colour.
                int alpha = 255 - this.alphaBackTrackbar.Value;
                return Color.FromArgb(alpha, this.alphaBackButton.BackColor);
            }
        }
        public Color AlphaForeColour {
            get {
                return this.alphaForeButton.BackColor;
            }
        }
        public Drawing2D.HatchStyle? HatchStyle {
            get {
                if (this.patternCombo.SelectedIndex == 0) {
                    return null;
                }
                // Reverses the +1 offset used in the constructor.
                return (Drawing2D.HatchStyle)(this.patternCombo.SelectedIndex - 1);
            }
        }
        public int[] CustomColours {
            get {
                return this.alphaBackButton.ColourDialogCustomColours;
            }
        }
        private void alphaBackButton_Click(object sender, EventArgs e) {
            // Copies the sender's custom colour palette to both buttons.
            this.alphaForeButton.ColourDialogCustomColours = this.alphaBackButton.ColourDialogCustomColours = ((ColourButton)sender).ColourDialogCustomColours;
            UpdatePreview();
        }
        private void patternCombo_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.patternCombo.SelectedIndex == 0) {
                this.alphaForeButton.Visible = false;
            } else {
                // The foreground colour is seeded from the background colour only when the button
                // is about to become visible again. A colour chosen while the button was already
                // visible is kept.
                if (!this.alphaForeButton.Visible) {
                    this.alphaForeButton.BackColor = BrushesHelper.CreateSecondaryColour(this.alphaBackButton.BackColor);
                }
                this.alphaForeButton.Visible = true;
            }
            UpdatePreview();
        }
        private void alphaBackTrackbar_Scroll(object sender, EventArgs e) {
            UpdatePreview();
        }
    }
}
