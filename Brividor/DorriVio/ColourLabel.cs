using System;
using System.Drawing;
using System.Windows.Forms;
using Brividor.ExtendedElleliaControls;

namespace Brividor.DorriVio
{
	/// <summary>
	/// Label whose text colour is chosen with a colour dialog when clicked. The custom colours of
	/// the dialog are asked for and handed back through events, so several labels share them.
	/// </summary>
	public class ColourLabel : Label
	{
		public delegate int[] CustomColoursRequestHandler();
		public delegate void CustomColoursChangedHandler(int[] customColours);

		public event CustomColoursRequestHandler CustomColoursRequest;
		public event CustomColoursChangedHandler CustomColoursChanged;

		private bool _bHasAlpha = false;

		public ColourLabel()
			: base()
		{
		}

		public bool HasAlpha
		{
			get { return this._bHasAlpha; }
			set { this._bHasAlpha = value; }
		}

		protected override void OnClick(EventArgs e)
		{
			int[] customColours = CustomColoursRequest != null ? CustomColoursRequest() : null;
			bool changed = false;
			if (!this._bHasAlpha)
			{
				ColorDialog colDialog = new ColorDialog();
				if (customColours != null) colDialog.CustomColors = customColours;
				colDialog.Color = this.ForeColor;
				if (colDialog.ShowDialog() == DialogResult.OK)
				{
					this.ForeColor = colDialog.Color;
					customColours = colDialog.CustomColors;
					changed = true;
				}
				colDialog.Dispose();
			}
			else
			{
				AlphaColourDialog alphaDialog = new AlphaColourDialog(this.ForeColor, customColours);
				if (alphaDialog.ShowDialog() == DialogResult.OK)
				{
					this.ForeColor = alphaDialog.AlphaColour;
					customColours = alphaDialog.CustomColours;
					changed = true;
				}
				alphaDialog.Dispose();
			}
			if (changed && CustomColoursChanged != null)
			{
				CustomColoursChanged(customColours);
			}
			base.OnClick(e);
		}
	}
}
