using App.Lookup;

namespace Brividor.ImageToolsLibrary
{
    partial class PicturePanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicturePanel));
            this.splitContainer_properties = new System.Windows.Forms.SplitContainer();
            this.splitContainer_image = new System.Windows.Forms.SplitContainer();
            this._scroller = new WheelAwarePanel();
            this._pbx_picture = new System.Windows.Forms.PictureBox();
            this.toggleActionPanelVisibility_btn = new System.Windows.Forms.Button();
            this.pnl_viewParameter = new System.Windows.Forms.Panel();
            this.verticalLabel1 = new Brividor.ImageToolsLibrary.Misc.VerticalLabel();
            this.verticalLabel2 = new Brividor.ImageToolsLibrary.Misc.VerticalLabel();
            this.verticalLabel3 = new Brividor.ImageToolsLibrary.Misc.VerticalLabel();
            this._actionToolStrip = new System.Windows.Forms.ToolStrip();
            this._tsb_image = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsm_saveImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_printImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_printImageWithOverlays = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_copyImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_editImage = new System.Windows.Forms.ToolStripMenuItem();
            this._tsb_mode = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsm_panningMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_zoomingMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measuringMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsb_view = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsm_resetZoom = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_zoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_zoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_view1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_switchSizeMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_view2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_applyBlindMode = new System.Windows.Forms.ToolStripMenuItem();
            this._tsb_info = new System.Windows.Forms.ToolStripDropDownButton();
            this._tsm_showProperties = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_info1 = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_resetViewParameters = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_info2 = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_clearMeasures = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_desiredDotsSpacing = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measureDirect = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measureDirect1 = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measureDirect2 = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measureDirect3 = new System.Windows.Forms.ToolStripMenuItem();
            this._tsm_measureDirect4 = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_measureDirect = new System.Windows.Forms.ToolStripSeparator();
            this._tsm_measureDirectOff = new System.Windows.Forms.ToolStripMenuItem();
            this._tss_info3 = new System.Windows.Forms.ToolStripSeparator();
            this._tss_labels = new System.Windows.Forms.ToolStripSeparator();
            this._bright_lbl = new System.Windows.Forms.ToolStripLabel();
            this._contr_lbl = new System.Windows.Forms.ToolStripLabel();
            this._zoom_lbl = new System.Windows.Forms.ToolStripLabel();
            this._gammaTrackBar = new System.Windows.Forms.TrackBar();
            this._contTrackBar = new System.Windows.Forms.TrackBar();
            this._hueTrackBar = new System.Windows.Forms.TrackBar();
            this._propertiesListView = new System.Windows.Forms.ListView();
            this._propertyNameColumn = new System.Windows.Forms.ColumnHeader();
            this._propertyValueColumn = new System.Windows.Forms.ColumnHeader();
            this._picturePanelContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._mnu_modeHeader = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_panningMode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_zoomingMode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_measuringMode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_separator1 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_zoomHeader = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_zoomIn = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_zoomOut = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_resetZoom = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_applyBlindMode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_separator2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_switchSizeMode = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_separator3 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_imageHeader = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_printImage = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_copyImage = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_saveImage = new System.Windows.Forms.ToolStripMenuItem();
            this._cmn_edit = new System.Windows.Forms.ToolStripMenuItem();
            this._mnu_separator4 = new System.Windows.Forms.ToolStripSeparator();
            this._mnu_metadataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_properties.Panel1.SuspendLayout();
            this.splitContainer_properties.Panel2.SuspendLayout();
            this.splitContainer_properties.SuspendLayout();
            this.splitContainer_image.Panel1.SuspendLayout();
            this.splitContainer_image.Panel2.SuspendLayout();
            this.splitContainer_image.SuspendLayout();
            this._scroller.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pbx_picture)).BeginInit();
            this.pnl_viewParameter.SuspendLayout();
            this._actionToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gammaTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._contTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._hueTrackBar)).BeginInit();
            this._picturePanelContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_properties
            // 
            resources.ApplyResources(this.splitContainer_properties, ResourceStrings.ReadPackedString(393));
            this.splitContainer_properties.Name = ResourceStrings.ReadPackedString(393);
            this.splitContainer_properties.Panel1.Controls.Add(this.splitContainer_image);
            this.splitContainer_properties.Panel2.Controls.Add(this._propertiesListView);
            // 
            // splitContainer_image
            // 
            resources.ApplyResources(this.splitContainer_image, ResourceStrings.ReadPackedString(1161));
            this.splitContainer_image.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_image.Name = ResourceStrings.ReadPackedString(1161);
            this.splitContainer_image.Panel1.Controls.Add(this._scroller);
            this.splitContainer_image.Panel1.Controls.Add(this.toggleActionPanelVisibility_btn);
            this.splitContainer_image.Panel2.Controls.Add(this.pnl_viewParameter);
            // 
            // _scroller
            // 
            resources.ApplyResources(this._scroller, ResourceStrings.ReadPackedString(1204));
            this._scroller.Controls.Add(this._pbx_picture);
            this._scroller.Name = ResourceStrings.ReadPackedString(1204);
            this._scroller.Scroll += new System.Windows.Forms.ScrollEventHandler(this._scroller_Scroll);
            // 
            // _pbx_picture
            // 
            resources.ApplyResources(this._pbx_picture, ResourceStrings.ReadPackedString(1235));
            this._pbx_picture.Name = ResourceStrings.ReadPackedString(1235);
            this._pbx_picture.TabStop = false;
            this._pbx_picture.Click += new System.EventHandler(this._pbx_picture_Click);
            this._pbx_picture.Paint += new System.Windows.Forms.PaintEventHandler(this._pbx_picture_Paint);
            this._pbx_picture.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._pbx_picture_DoubleClick);
            this._pbx_picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this._pbx_picture_MouseDown);
            this._pbx_picture.MouseEnter += new System.EventHandler(this._pbx_picture_MouseEnter);
            this._pbx_picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pbx_picture_MouseMove);
            this._pbx_picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this._pbx_picture_MouseUp);
            // 
            // toggleActionPanelVisibility_btn
            // 
            this.toggleActionPanelVisibility_btn.BackColor = System.Drawing.SystemColors.Menu;
            resources.ApplyResources(this.toggleActionPanelVisibility_btn, ResourceStrings.ReadPackedString(1258));
            this.toggleActionPanelVisibility_btn.Image = DisplayResources.nav_right_yellow;
            this.toggleActionPanelVisibility_btn.Name = ResourceStrings.ReadPackedString(1258);
            this.toggleActionPanelVisibility_btn.UseVisualStyleBackColor = false;
            this.toggleActionPanelVisibility_btn.Click += new System.EventHandler(this.toggleActionPanelVisibility_Click);
            // 
            // pnl_viewParameter
            // 
            this.pnl_viewParameter.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_viewParameter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnl_viewParameter.Controls.Add(this.verticalLabel1);
            this.pnl_viewParameter.Controls.Add(this.verticalLabel2);
            this.pnl_viewParameter.Controls.Add(this.verticalLabel3);
            this.pnl_viewParameter.Controls.Add(this._actionToolStrip);
            this.pnl_viewParameter.Controls.Add(this._gammaTrackBar);
            this.pnl_viewParameter.Controls.Add(this._contTrackBar);
            this.pnl_viewParameter.Controls.Add(this._hueTrackBar);
            resources.ApplyResources(this.pnl_viewParameter, ResourceStrings.ReadPackedString(1301));
            this.pnl_viewParameter.Name = ResourceStrings.ReadPackedString(1301);
            // 
            // verticalLabel1
            // 
            resources.ApplyResources(this.verticalLabel1, ResourceStrings.ReadPackedString(1326));
            this.verticalLabel1.Name = ResourceStrings.ReadPackedString(1326);
            this.verticalLabel1.RenderingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.verticalLabel1.TextDrawMode = Brividor.ImageToolsLibrary.Misc.DrawMode.BottomUp;
            this.verticalLabel1.TransparentBackground = false;
            // 
            // verticalLabel2
            // 
            resources.ApplyResources(this.verticalLabel2, ResourceStrings.ReadPackedString(1355));
            this.verticalLabel2.Name = ResourceStrings.ReadPackedString(1355);
            this.verticalLabel2.RenderingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.verticalLabel2.TextDrawMode = Brividor.ImageToolsLibrary.Misc.DrawMode.BottomUp;
            this.verticalLabel2.TransparentBackground = false;
            // 
            // verticalLabel3
            // 
            resources.ApplyResources(this.verticalLabel3, ResourceStrings.ReadPackedString(1384));
            this.verticalLabel3.Name = ResourceStrings.ReadPackedString(1384);
            this.verticalLabel3.RenderingMode = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.verticalLabel3.TextDrawMode = Brividor.ImageToolsLibrary.Misc.DrawMode.BottomUp;
            this.verticalLabel3.TransparentBackground = false;
            // 
            // _actionToolStrip
            // 
            this._actionToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsb_image,
            this._tsb_mode,
            this._tsb_view,
            this._tsb_info,
            this._tss_labels,
            this._bright_lbl,
            this._contr_lbl,
            this._zoom_lbl});
            this._actionToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            resources.ApplyResources(this._actionToolStrip, ResourceStrings.ReadPackedString(1413));
            this._actionToolStrip.Name = ResourceStrings.ReadPackedString(1413);
            // 
            // _tsb_image
            // 
            this._tsb_image.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_saveImage,
            this._tsm_printImage,
            this._tsm_printImageWithOverlays,
            this._tsm_copyImage,
            this._tsm_editImage});
            this._tsb_image.Image = DisplayResources.photo_scenery;
            resources.ApplyResources(this._tsb_image, ResourceStrings.ReadPackedString(1442));
            this._tsb_image.Name = ResourceStrings.ReadPackedString(1442);
            // 
            // _tsm_saveImage
            // 
            this._tsm_saveImage.Image = DisplayResources.disk_blue;
            this._tsm_saveImage.Name = ResourceStrings.ReadPackedString(1491);
            resources.ApplyResources(this._tsm_saveImage, ResourceStrings.ReadPackedString(1491));
            this._tsm_saveImage.Click += new System.EventHandler(this._mnu_saveImage_Click);
            // 
            // _tsm_printImage
            // 
            this._tsm_printImage.Image = DisplayResources.printer2;
            this._tsm_printImage.Name = ResourceStrings.ReadPackedString(1546);
            resources.ApplyResources(this._tsm_printImage, ResourceStrings.ReadPackedString(1546));
            this._tsm_printImage.Click += new System.EventHandler(this._mnu_printImage_Click);
            // 
            // _tsm_printImageWithOverlays
            // 
            this._tsm_printImageWithOverlays.Image = DisplayResources.printer2;
            this._tsm_printImageWithOverlays.Name = ResourceStrings.ReadPackedString(1591);
            resources.ApplyResources(this._tsm_printImageWithOverlays, ResourceStrings.ReadPackedString(1591));
            this._tsm_printImageWithOverlays.Click += new System.EventHandler(this._mnu_printImageWithOverlays_Click);
            // 
            // _tsm_copyImage
            // 
            this._tsm_copyImage.Image = DisplayResources.copy;
            this._tsm_copyImage.Name = ResourceStrings.ReadPackedString(1658);
            resources.ApplyResources(this._tsm_copyImage, ResourceStrings.ReadPackedString(1658));
            this._tsm_copyImage.Click += new System.EventHandler(this._mnu_copyImage_Click);
            // 
            // _tsm_editImage
            // 
            this._tsm_editImage.Image = DisplayResources.brush4;
            this._tsm_editImage.Name = ResourceStrings.ReadPackedString(1723);
            resources.ApplyResources(this._tsm_editImage, ResourceStrings.ReadPackedString(1723));
            this._tsm_editImage.Click += new System.EventHandler(this._cmn_edit_Click);
            // 
            // _tsb_mode
            // 
            resources.ApplyResources(this._tsb_mode, ResourceStrings.ReadPackedString(1792));
            this._tsb_mode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_panningMode,
            this._tsm_zoomingMode,
            this._tsm_measuringMode});
            this._tsb_mode.Image = DisplayResources.cursor_grab_open;
            this._tsb_mode.Name = ResourceStrings.ReadPackedString(1792);
            // 
            // _tsm_panningMode
            // 
            this._tsm_panningMode.Image = DisplayResources.cursor_grab_open;
            this._tsm_panningMode.Name = ResourceStrings.ReadPackedString(1841);
            resources.ApplyResources(this._tsm_panningMode, ResourceStrings.ReadPackedString(1841));
            this._tsm_panningMode.Click += new System.EventHandler(this._mnu_panningMode_Click);
            // 
            // _tsm_zoomingMode
            // 
            this._tsm_zoomingMode.Image = DisplayResources.selection_view;
            this._tsm_zoomingMode.Name = ResourceStrings.ReadPackedString(1904);
            resources.ApplyResources(this._tsm_zoomingMode, ResourceStrings.ReadPackedString(1904));
            this._tsm_zoomingMode.Click += new System.EventHandler(this._mnu_zoomingMode_Click);
            // 
            // _tsm_measuringMode
            // 
            this._tsm_measuringMode.Image = DisplayResources.graph_edge_directed;
            this._tsm_measuringMode.Name = ResourceStrings.ReadPackedString(1969);
            resources.ApplyResources(this._tsm_measuringMode, ResourceStrings.ReadPackedString(1969));
            this._tsm_measuringMode.Click += new System.EventHandler(this._mnu_measuringMode_Click);
            // 
            // _tsb_view
            // 
            this._tsb_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_resetZoom,
            this._tsm_zoomIn,
            this._tsm_zoomOut,
            this._tss_view1,
            this._tsm_switchSizeMode,
            this._tss_view2,
            this._tsm_applyBlindMode});
            this._tsb_view.Image = DisplayResources.view;
            resources.ApplyResources(this._tsb_view, ResourceStrings.ReadPackedString(2040));
            this._tsb_view.Name = ResourceStrings.ReadPackedString(2040);
            // 
            // _tsm_resetZoom
            // 
            this._tsm_resetZoom.Image = DisplayResources.view_1_1;
            this._tsm_resetZoom.Name = ResourceStrings.ReadPackedString(2089);
            resources.ApplyResources(this._tsm_resetZoom, ResourceStrings.ReadPackedString(2089));
            this._tsm_resetZoom.Click += new System.EventHandler(this._mnu_resetZoom_Click);
            // 
            // _tsm_zoomIn
            // 
            this._tsm_zoomIn.Image = DisplayResources.zoom_in;
            this._tsm_zoomIn.Name = ResourceStrings.ReadPackedString(2126);
            resources.ApplyResources(this._tsm_zoomIn, ResourceStrings.ReadPackedString(2126));
            this._tsm_zoomIn.Click += new System.EventHandler(this._mnu_zoomIn_Click);
            // 
            // _tsm_zoomOut
            // 
            this._tsm_zoomOut.Image = DisplayResources.zoom_out;
            this._tsm_zoomOut.Name = ResourceStrings.ReadPackedString(2163);
            resources.ApplyResources(this._tsm_zoomOut, ResourceStrings.ReadPackedString(2163));
            this._tsm_zoomOut.Click += new System.EventHandler(this._mnu_zoomOut_Click);
            // 
            // _tss_view1
            // 
            this._tss_view1.Name = ResourceStrings.ReadPackedString(2200);
            resources.ApplyResources(this._tss_view1, ResourceStrings.ReadPackedString(2200));
            // 
            // _tsm_switchSizeMode
            // 
            this._tsm_switchSizeMode.Image = DisplayResources.fit_to_size;
            this._tsm_switchSizeMode.Name = ResourceStrings.ReadPackedString(2239);
            resources.ApplyResources(this._tsm_switchSizeMode, ResourceStrings.ReadPackedString(2239));
            this._tsm_switchSizeMode.Click += new System.EventHandler(this._switchSizeMode_Click);
            // 
            // _tss_view2
            // 
            this._tss_view2.Name = ResourceStrings.ReadPackedString(2298);
            resources.ApplyResources(this._tss_view2, ResourceStrings.ReadPackedString(2298));
            // 
            // _tsm_applyBlindMode
            // 
            this._tsm_applyBlindMode.CheckOnClick = true;
            this._tsm_applyBlindMode.Image = DisplayResources.gear_view;
            this._tsm_applyBlindMode.Name = ResourceStrings.ReadPackedString(2337);
            resources.ApplyResources(this._tsm_applyBlindMode, ResourceStrings.ReadPackedString(2337));
            this._tsm_applyBlindMode.Click += new System.EventHandler(this._tsm_applyBlindMode_Click);
            // 
            // _tsb_info
            // 
            this._tsb_info.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_showProperties,
            this._tss_info1,
            this._tsm_resetViewParameters,
            this._tss_info2,
            this._tsm_clearMeasures,
            this._tsm_desiredDotsSpacing,
            this._tsm_measureDirect,
            this._tss_info3});
            this._tsb_info.Image = DisplayResources.window_information;
            resources.ApplyResources(this._tsb_info, ResourceStrings.ReadPackedString(2408));
            this._tsb_info.Name = ResourceStrings.ReadPackedString(2408);
            // 
            // _tsm_showProperties
            // 
            this._tsm_showProperties.Image = DisplayResources.window_information;
            this._tsm_showProperties.Name = ResourceStrings.ReadPackedString(2457);
            resources.ApplyResources(this._tsm_showProperties, ResourceStrings.ReadPackedString(2457));
            this._tsm_showProperties.Click += new System.EventHandler(this._showProperties_Click);
            // 
            // _tss_info1
            // 
            this._tss_info1.Name = ResourceStrings.ReadPackedString(2520);
            resources.ApplyResources(this._tss_info1, ResourceStrings.ReadPackedString(2520));
            // 
            // _tsm_resetViewParameters
            // 
            this._tsm_resetViewParameters.Image = DisplayResources.sun;
            this._tsm_resetViewParameters.Name = ResourceStrings.ReadPackedString(2559);
            resources.ApplyResources(this._tsm_resetViewParameters, ResourceStrings.ReadPackedString(2559));
            this._tsm_resetViewParameters.Click += new System.EventHandler(this._resetViewControl_Click);
            // 
            // _tss_info2
            // 
            this._tss_info2.Name = ResourceStrings.ReadPackedString(2616);
            resources.ApplyResources(this._tss_info2, ResourceStrings.ReadPackedString(2616));
            // 
            // _tsm_clearMeasures
            // 
            this._tsm_clearMeasures.Image = DisplayResources.fit_to_size;
            this._tsm_clearMeasures.Name = ResourceStrings.ReadPackedString(2655);
            resources.ApplyResources(this._tsm_clearMeasures, ResourceStrings.ReadPackedString(2655));
            this._tsm_clearMeasures.Click += new System.EventHandler(this._doMeasureMenu_Click);
            // 
            // _tsm_desiredDotsSpacing
            // 
            this._tsm_desiredDotsSpacing.Image = DisplayResources.table;
            this._tsm_desiredDotsSpacing.Name = ResourceStrings.ReadPackedString(2724);
            resources.ApplyResources(this._tsm_desiredDotsSpacing, ResourceStrings.ReadPackedString(2724));
            this._tsm_desiredDotsSpacing.Click += new System.EventHandler(this._desiredDotsSpacing_Click);
            // 
            // _tsm_measureDirect
            // 
            this._tsm_measureDirect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._tsm_measureDirect1,
            this._tsm_measureDirect2,
            this._tsm_measureDirect3,
            this._tsm_measureDirect4,
            this._tss_measureDirect,
            this._tsm_measureDirectOff});
            this._tsm_measureDirect.Image = DisplayResources.table_edit;
            this._tsm_measureDirect.Name = ResourceStrings.ReadPackedString(2775);
            resources.ApplyResources(this._tsm_measureDirect, ResourceStrings.ReadPackedString(2775));
            // 
            // _tsm_measureDirect1
            // 
            this._tsm_measureDirect1.Name = ResourceStrings.ReadPackedString(2842);
            resources.ApplyResources(this._tsm_measureDirect1, ResourceStrings.ReadPackedString(2842));
            this._tsm_measureDirect1.Tag = ResourceStrings.ReadPackedString(2897);
            this._tsm_measureDirect1.Click += new System.EventHandler(this._measureDirect_Click);
            // 
            // _tsm_measureDirect2
            // 
            this._tsm_measureDirect2.Name = ResourceStrings.ReadPackedString(2900);
            resources.ApplyResources(this._tsm_measureDirect2, ResourceStrings.ReadPackedString(2900));
            this._tsm_measureDirect2.Tag = ResourceStrings.ReadPackedString(2955);
            this._tsm_measureDirect2.Click += new System.EventHandler(this._measureDirect_Click);
            // 
            // _tsm_measureDirect3
            // 
            this._tsm_measureDirect3.Name = ResourceStrings.ReadPackedString(2960);
            resources.ApplyResources(this._tsm_measureDirect3, ResourceStrings.ReadPackedString(2960));
            this._tsm_measureDirect3.Tag = ResourceStrings.ReadPackedString(3017);
            this._tsm_measureDirect3.Click += new System.EventHandler(this._measureDirect_Click);
            // 
            // _tsm_measureDirect4
            // 
            this._tsm_measureDirect4.Name = ResourceStrings.ReadPackedString(3024);
            resources.ApplyResources(this._tsm_measureDirect4, ResourceStrings.ReadPackedString(3024));
            this._tsm_measureDirect4.Tag = ResourceStrings.ReadPackedString(3077);
            this._tsm_measureDirect4.Click += new System.EventHandler(this._measureDirect_Click);
            // 
            // _tss_measureDirect
            // 
            this._tss_measureDirect.Name = ResourceStrings.ReadPackedString(3086);
            resources.ApplyResources(this._tss_measureDirect, ResourceStrings.ReadPackedString(3086));
            // 
            // _tsm_measureDirectOff
            // 
            this._tsm_measureDirectOff.Name = ResourceStrings.ReadPackedString(3127);
            resources.ApplyResources(this._tsm_measureDirectOff, ResourceStrings.ReadPackedString(3127));
            this._tsm_measureDirectOff.Click += new System.EventHandler(this._measureDirectOff_Click);
            // 
            // _tss_info3
            // 
            this._tss_info3.Name = ResourceStrings.ReadPackedString(3196);
            resources.ApplyResources(this._tss_info3, ResourceStrings.ReadPackedString(3196));
            // 
            // _tss_labels
            // 
            this._tss_labels.Name = ResourceStrings.ReadPackedString(3237);
            resources.ApplyResources(this._tss_labels, ResourceStrings.ReadPackedString(3237));
            // 
            // _bright_lbl
            // 
            this._bright_lbl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this._bright_lbl.Name = ResourceStrings.ReadPackedString(3276);
            resources.ApplyResources(this._bright_lbl, ResourceStrings.ReadPackedString(3276));
            // 
            // _contr_lbl
            // 
            this._contr_lbl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this._contr_lbl.Name = ResourceStrings.ReadPackedString(3325);
            resources.ApplyResources(this._contr_lbl, ResourceStrings.ReadPackedString(3325));
            // 
            // _zoom_lbl
            // 
            this._zoom_lbl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this._zoom_lbl.Name = ResourceStrings.ReadPackedString(3370);
            resources.ApplyResources(this._zoom_lbl, ResourceStrings.ReadPackedString(3370));
            // 
            // _gammaTrackBar
            // 
            resources.ApplyResources(this._gammaTrackBar, ResourceStrings.ReadPackedString(3407));
            this._gammaTrackBar.Maximum = 100;
            this._gammaTrackBar.Minimum = -100;
            this._gammaTrackBar.Name = ResourceStrings.ReadPackedString(3407);
            this._gammaTrackBar.TickFrequency = 20;
            this._gammaTrackBar.Scroll += new System.EventHandler(this.syncZoomAndScroll_valueChanged);
            this._gammaTrackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // _contTrackBar
            // 
            resources.ApplyResources(this._contTrackBar, ResourceStrings.ReadPackedString(3426));
            this._contTrackBar.Maximum = 100;
            this._contTrackBar.Minimum = -100;
            this._contTrackBar.Name = ResourceStrings.ReadPackedString(3426);
            this._contTrackBar.TickFrequency = 20;
            this._contTrackBar.Scroll += new System.EventHandler(this.syncZoomAndScroll_valueChanged);
            this._contTrackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // _hueTrackBar
            // 
            resources.ApplyResources(this._hueTrackBar, ResourceStrings.ReadPackedString(3445));
            this._hueTrackBar.Maximum = 100;
            this._hueTrackBar.Minimum = -100;
            this._hueTrackBar.Name = ResourceStrings.ReadPackedString(3445);
            this._hueTrackBar.TickFrequency = 20;
            this._hueTrackBar.Scroll += new System.EventHandler(this.syncZoomAndScroll_valueChanged);
            this._hueTrackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
            // 
            // _propertiesListView
            // 
            this._propertiesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._propertyNameColumn,
            this._propertyValueColumn});
            resources.ApplyResources(this._propertiesListView, ResourceStrings.ReadPackedString(3464));
            this._propertiesListView.GridLines = true;
            this._propertiesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._propertiesListView.Name = ResourceStrings.ReadPackedString(3464);
            this._propertiesListView.UseCompatibleStateImageBehavior = false;
            this._propertiesListView.View = System.Windows.Forms.View.Details;
            // 
            // _propertyNameColumn
            // 
            resources.ApplyResources(this._propertyNameColumn, ResourceStrings.ReadPackedString(3501));
            // 
            // _propertyValueColumn
            // 
            resources.ApplyResources(this._propertyValueColumn, ResourceStrings.ReadPackedString(3528));
            // 
            // _picturePanelContextMenu
            // 
            this._picturePanelContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnu_modeHeader,
            this._mnu_panningMode,
            this._mnu_zoomingMode,
            this._mnu_measuringMode,
            this._mnu_separator1,
            this._mnu_zoomHeader,
            this._mnu_zoomIn,
            this._mnu_zoomOut,
            this._mnu_resetZoom,
            this._mnu_applyBlindMode,
            this._mnu_separator2,
            this._mnu_switchSizeMode,
            this._mnu_separator3,
            this._mnu_imageHeader,
            this._mnu_printImage,
            this._mnu_copyImage,
            this._mnu_saveImage,
            this._cmn_edit,
            this._mnu_separator4,
            this._mnu_metadataMenu});
            this._picturePanelContextMenu.Name = ResourceStrings.ReadPackedString(3555);
            resources.ApplyResources(this._picturePanelContextMenu, ResourceStrings.ReadPackedString(3555));
            // 
            // _mnu_modeHeader
            // 
            resources.ApplyResources(this._mnu_modeHeader, ResourceStrings.ReadPackedString(3590));
            this._mnu_modeHeader.Name = ResourceStrings.ReadPackedString(3590);
            // 
            // _mnu_panningMode
            // 
            this._mnu_panningMode.Image = DisplayResources.cursor_grab_open;
            this._mnu_panningMode.Name = ResourceStrings.ReadPackedString(3641);
            resources.ApplyResources(this._mnu_panningMode, ResourceStrings.ReadPackedString(3641));
            this._mnu_panningMode.Click += new System.EventHandler(this._mnu_panningMode_Click);
            // 
            // _mnu_zoomingMode
            // 
            this._mnu_zoomingMode.Image = DisplayResources.view;
            this._mnu_zoomingMode.Name = ResourceStrings.ReadPackedString(3682);
            resources.ApplyResources(this._mnu_zoomingMode, ResourceStrings.ReadPackedString(3682));
            this._mnu_zoomingMode.Click += new System.EventHandler(this._mnu_zoomingMode_Click);
            // 
            // _mnu_measuringMode
            // 
            this._mnu_measuringMode.Image = DisplayResources.graph_edge_directed;
            this._mnu_measuringMode.Name = ResourceStrings.ReadPackedString(3725);
            resources.ApplyResources(this._mnu_measuringMode, ResourceStrings.ReadPackedString(3725));
            this._mnu_measuringMode.Click += new System.EventHandler(this._mnu_measuringMode_Click);
            // 
            // _mnu_separator1
            // 
            this._mnu_separator1.Name = ResourceStrings.ReadPackedString(3774);
            resources.ApplyResources(this._mnu_separator1, ResourceStrings.ReadPackedString(3774));
            // 
            // _mnu_zoomHeader
            // 
            resources.ApplyResources(this._mnu_zoomHeader, ResourceStrings.ReadPackedString(3813));
            this._mnu_zoomHeader.Name = ResourceStrings.ReadPackedString(3813);
            // 
            // _mnu_zoomIn
            // 
            this._mnu_zoomIn.Image = DisplayResources.zoom_in;
            this._mnu_zoomIn.Name = ResourceStrings.ReadPackedString(3858);
            resources.ApplyResources(this._mnu_zoomIn, ResourceStrings.ReadPackedString(3858));
            this._mnu_zoomIn.Click += new System.EventHandler(this._mnu_zoomIn_Click);
            // 
            // _mnu_zoomOut
            // 
            this._mnu_zoomOut.Image = DisplayResources.zoom_out;
            this._mnu_zoomOut.Name = ResourceStrings.ReadPackedString(3905);
            resources.ApplyResources(this._mnu_zoomOut, ResourceStrings.ReadPackedString(3905));
            this._mnu_zoomOut.Click += new System.EventHandler(this._mnu_zoomOut_Click);
            // 
            // _mnu_resetZoom
            // 
            this._mnu_resetZoom.Image = DisplayResources.view_1_1;
            this._mnu_resetZoom.Name = ResourceStrings.ReadPackedString(3954);
            resources.ApplyResources(this._mnu_resetZoom, ResourceStrings.ReadPackedString(3954));
            this._mnu_resetZoom.Click += new System.EventHandler(this._mnu_resetZoom_Click);
            // 
            // _mnu_applyBlindMode
            // 
            this._mnu_applyBlindMode.CheckOnClick = true;
            this._mnu_applyBlindMode.Image = DisplayResources.gear_view;
            this._mnu_applyBlindMode.Name = ResourceStrings.ReadPackedString(4007);
            resources.ApplyResources(this._mnu_applyBlindMode, ResourceStrings.ReadPackedString(4007));
            this._mnu_applyBlindMode.Click += new System.EventHandler(this._mnu_applyBlindMode_Click);
            // 
            // _mnu_separator2
            // 
            this._mnu_separator2.Name = ResourceStrings.ReadPackedString(4060);
            resources.ApplyResources(this._mnu_separator2, ResourceStrings.ReadPackedString(4060));
            // 
            // _mnu_switchSizeMode
            // 
            this._mnu_switchSizeMode.Image = DisplayResources.fit_to_size;
            this._mnu_switchSizeMode.Name = ResourceStrings.ReadPackedString(4099);
            resources.ApplyResources(this._mnu_switchSizeMode, ResourceStrings.ReadPackedString(4099));
            this._mnu_switchSizeMode.Click += new System.EventHandler(this._switchSizeMode_Click);
            // 
            // _mnu_separator3
            // 
            this._mnu_separator3.Name = ResourceStrings.ReadPackedString(4158);
            resources.ApplyResources(this._mnu_separator3, ResourceStrings.ReadPackedString(4158));
            // 
            // _mnu_imageHeader
            // 
            resources.ApplyResources(this._mnu_imageHeader, ResourceStrings.ReadPackedString(4197));
            this._mnu_imageHeader.Name = ResourceStrings.ReadPackedString(4197);
            // 
            // _mnu_printImage
            // 
            this._mnu_printImage.Image = DisplayResources.printer2;
            this._mnu_printImage.Name = ResourceStrings.ReadPackedString(4240);
            resources.ApplyResources(this._mnu_printImage, ResourceStrings.ReadPackedString(4240));
            this._mnu_printImage.Click += new System.EventHandler(this._mnu_printImage_Click);
            // 
            // _mnu_copyImage
            // 
            this._mnu_copyImage.Image = DisplayResources.copy;
            this._mnu_copyImage.Name = ResourceStrings.ReadPackedString(4295);
            resources.ApplyResources(this._mnu_copyImage, ResourceStrings.ReadPackedString(4295));
            this._mnu_copyImage.Click += new System.EventHandler(this._mnu_copyImage_Click);
            // 
            // _mnu_saveImage
            // 
            this._mnu_saveImage.Image = DisplayResources.disk_blue;
            this._mnu_saveImage.Name = ResourceStrings.ReadPackedString(4358);
            resources.ApplyResources(this._mnu_saveImage, ResourceStrings.ReadPackedString(4358));
            this._mnu_saveImage.Click += new System.EventHandler(this._mnu_saveImage_Click);
            // 
            // _cmn_edit
            // 
            this._cmn_edit.Image = DisplayResources.brush4;
            this._cmn_edit.Name = ResourceStrings.ReadPackedString(4423);
            resources.ApplyResources(this._cmn_edit, ResourceStrings.ReadPackedString(4423));
            this._cmn_edit.Click += new System.EventHandler(this._cmn_edit_Click);
            // 
            // _mnu_separator4
            // 
            this._mnu_separator4.Name = ResourceStrings.ReadPackedString(4476);
            resources.ApplyResources(this._mnu_separator4, ResourceStrings.ReadPackedString(4476));
            // 
            // _mnu_metadataMenu
            // 
            this._mnu_metadataMenu.Image = DisplayResources.information2;
            this._mnu_metadataMenu.Name = ResourceStrings.ReadPackedString(4515);
            resources.ApplyResources(this._mnu_metadataMenu, ResourceStrings.ReadPackedString(4515));
            this._mnu_metadataMenu.Click += new System.EventHandler(this._showProperties_Click);
            // 
            // PicturePanel
            // 
            resources.ApplyResources(this, ResourceStrings.ReadPackedString(4576));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer_properties);
            this.DoubleBuffered = true;
            this.Name = ResourceStrings.ReadPackedString(4587);
            this.Resize += new System.EventHandler(this.PicturePanel_Resize);
            this.splitContainer_properties.Panel1.ResumeLayout(false);
            this.splitContainer_properties.Panel2.ResumeLayout(false);
            this.splitContainer_properties.ResumeLayout(false);
            this.splitContainer_image.Panel1.ResumeLayout(false);
            this.splitContainer_image.Panel2.ResumeLayout(false);
            this.splitContainer_image.ResumeLayout(false);
            this._scroller.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._pbx_picture)).EndInit();
            this.pnl_viewParameter.ResumeLayout(false);
            this.pnl_viewParameter.PerformLayout();
            this._actionToolStrip.ResumeLayout(false);
            this._actionToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._gammaTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._contTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._hueTrackBar)).EndInit();
            this._picturePanelContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox _pbx_picture;
        private WheelAwarePanel _scroller;
        private System.Windows.Forms.ContextMenuStrip _picturePanelContextMenu;
        private System.Windows.Forms.ToolStripMenuItem _mnu_panningMode;
        private System.Windows.Forms.ToolStripMenuItem _mnu_zoomingMode;
        private System.Windows.Forms.ToolStripMenuItem _mnu_resetZoom;
        private System.Windows.Forms.ToolStripMenuItem _mnu_applyBlindMode;
        private System.Windows.Forms.ToolStripMenuItem _mnu_switchSizeMode;
        private System.Windows.Forms.ToolStripSeparator _mnu_separator3;
        private System.Windows.Forms.ToolStripMenuItem _mnu_printImage;
        private System.Windows.Forms.ToolStripMenuItem _mnu_saveImage;
        private System.Windows.Forms.ToolStripMenuItem _mnu_zoomIn;
        private System.Windows.Forms.ToolStripMenuItem _mnu_zoomOut;
        private System.Windows.Forms.ToolStripSeparator _mnu_separator2;
        private System.Windows.Forms.ToolStripMenuItem _cmn_edit;
        private System.Windows.Forms.ToolStripMenuItem _mnu_copyImage;
        private System.Windows.Forms.ToolStripSeparator _mnu_separator4;
        private System.Windows.Forms.ToolStripMenuItem _mnu_metadataMenu;
        private System.Windows.Forms.Panel pnl_viewParameter;
        private System.Windows.Forms.ToolStrip _actionToolStrip;
        private System.Windows.Forms.ToolStripDropDownButton _tsb_image;
        private System.Windows.Forms.ToolStripMenuItem _tsm_saveImage;
        private System.Windows.Forms.ToolStripMenuItem _tsm_printImage;
        private System.Windows.Forms.ToolStripMenuItem _tsm_copyImage;
        private System.Windows.Forms.ToolStripMenuItem _tsm_editImage;
        private System.Windows.Forms.ToolStripDropDownButton _tsb_view;
        private System.Windows.Forms.ToolStripMenuItem _tsm_resetZoom;
        private System.Windows.Forms.ToolStripMenuItem _tsm_zoomIn;
        private System.Windows.Forms.ToolStripMenuItem _tsm_zoomOut;
        private System.Windows.Forms.ToolStripSeparator _tss_view1;
        private System.Windows.Forms.ToolStripMenuItem _tsm_switchSizeMode;
        private System.Windows.Forms.ToolStripSeparator _tss_view2;
        private System.Windows.Forms.ToolStripMenuItem _tsm_applyBlindMode;
        private System.Windows.Forms.TrackBar _gammaTrackBar;
        private System.Windows.Forms.TrackBar _contTrackBar;
        private System.Windows.Forms.TrackBar _hueTrackBar;
        private System.Windows.Forms.SplitContainer splitContainer_properties;
        private System.Windows.Forms.ListView _propertiesListView;
        private System.Windows.Forms.ColumnHeader _propertyNameColumn;
        private System.Windows.Forms.ColumnHeader _propertyValueColumn;
        private System.Windows.Forms.SplitContainer splitContainer_image;
        private Brividor.ImageToolsLibrary.Misc.VerticalLabel verticalLabel2;
        private Brividor.ImageToolsLibrary.Misc.VerticalLabel verticalLabel3;
        private Brividor.ImageToolsLibrary.Misc.VerticalLabel verticalLabel1;
        private System.Windows.Forms.ToolStripDropDownButton _tsb_mode;
        private System.Windows.Forms.ToolStripMenuItem _tsm_panningMode;
        private System.Windows.Forms.ToolStripMenuItem _tsm_zoomingMode;
        private System.Windows.Forms.ToolStripMenuItem _mnu_measuringMode;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measuringMode;
        private System.Windows.Forms.Button toggleActionPanelVisibility_btn;
        private System.Windows.Forms.ToolStripDropDownButton _tsb_info;
        private System.Windows.Forms.ToolStripMenuItem _tsm_showProperties;
        private System.Windows.Forms.ToolStripMenuItem _tsm_resetViewParameters;
        private System.Windows.Forms.ToolStripMenuItem _tsm_clearMeasures;
        private System.Windows.Forms.ToolStripMenuItem _mnu_modeHeader;
        private System.Windows.Forms.ToolStripSeparator _mnu_separator1;
        private System.Windows.Forms.ToolStripMenuItem _mnu_zoomHeader;
        private System.Windows.Forms.ToolStripMenuItem _mnu_imageHeader;
        private System.Windows.Forms.ToolStripSeparator _tss_labels;
        private System.Windows.Forms.ToolStripLabel _bright_lbl;
        private System.Windows.Forms.ToolStripLabel _contr_lbl;
        private System.Windows.Forms.ToolStripLabel _zoom_lbl;
        private System.Windows.Forms.ToolStripSeparator _tss_info1;
        private System.Windows.Forms.ToolStripMenuItem _tsm_desiredDotsSpacing;
        private System.Windows.Forms.ToolStripSeparator _tss_info2;
        private System.Windows.Forms.ToolStripSeparator _tss_info3;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirect;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirect1;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirect2;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirect3;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirect4;
        private System.Windows.Forms.ToolStripSeparator _tss_measureDirect;
        private System.Windows.Forms.ToolStripMenuItem _tsm_measureDirectOff;
        private System.Windows.Forms.ToolStripMenuItem _tsm_printImageWithOverlays;
    }
}
