/*
 * Applies a VisitControlOptions object to the visit control: the Options setter pushes each
 * setting onto the toolbar, splitter, list columns, tabs, memo and letter editors, thumbnail bar,
 * media player and quick-insert boxes. Small helpers add or remove tab pages only when needed,
 * recolor text boxes and copy letter settings. The stored options are kept even without visit
 * permission, but the controls are only updated when permission is granted. On the first
 * assignment during initialization the setter also wires events and may add a components
 * information tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using SabPrestations = Brividor.Prestations;
using Brividor.CommonElleliaHelpers;

using Brividor.AppointmentClassLibrary;
using Brividor.DrugsAndRecipes;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.ModuleTemplateInterface;
using Brividor.RichEditorControls;
using Brividor.VisitCustomFormsLibrary;
using Brividor.WarehouseClassLibrary;

using App.Appointments;
using App;

namespace Brividor.MedicalVisitControl
{
    public partial class MedicalVisitControl : UserControl , IMediaSupplier
    {
		/// <remarks>
		/// Visit control options
		/// <para>
		/// While you set an instance of this control options,
		/// this control will take the options you gave it.
		/// </para>
		/// </remarks>		
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public VisitControlOptions Options
		{
			get
			{
				return options;
			}
			set
			{
				// The thumbnail bar is rebuilt only when a previous options object exists and the
				// show-all flag changes: all client visits when turning it on, only the current
				// visit when turning it off.
				if ( options != null )
				{
					if ( options.ShowAllClientThumbnails != value.ShowAllClientThumbnails )
					{
						thumbnailBar.ClearThumbnails( false );
						if ( value.ShowAllClientThumbnails )
						{
							if ( visits != null )
								PopulateThumbnailBar( visits, false );
						}
						else
							if ( currentVisit != null )
								PopulateThumbnailBar( currentVisit, 0 );
					}
				}
	
				// The new object is stored before the permission check, so the Options getter
				// returns it even when no controls are updated.
				options = value;

				// Take options only with visit permission
				if ( !VisitPermission )
					return;

				if ( options.PreviousNextSearchResultInDropDown )
				{
					// Adding the items to the dropdown moves them out of any ToolStrip that held
					// them, since a ToolStripItem has one owner at a time; failures are ignored.
					try
					{
						// Add buttons to dropdown - order sensitive code!
						int previousIndex = previousNextSplitButton.DropDown.Items.Add( previousResultItem );
						int nextIndex = previousNextSplitButton.DropDown.Items.Add( filterMenuItem );
						// Style
						previousResultItem.DisplayStyle = filterMenuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					}
					catch{}
                }
                else
                {
                    // Inserting at 8 first shifts the later items, so index 10 is counted after
                    // that shift; swapping the two inserts would put the items in other places.
                    try
					{
                        // Add buttons to main bar - order sensitive code!
                        mainToolStrip.Items.Insert( 8, previousResultItem );
						mainToolStrip.Items.Insert( 10, filterMenuItem );
						// Style
						previousResultItem.DisplayStyle = filterMenuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
						// Tooltips
						previousResultItem.ToolTipText = previousResultItem.Text;
						// Exceptions are swallowed so a toolbar layout mismatch does not stop the
						// remaining options from being applied.
						filterMenuItem.ToolTipText = filterMenuItem.Text;
                    }
                    catch{}
                }

				// Distance of splitter between mask and memo
				detailSplitter.SplitterDistance = options.UpperSplitterDistance > 20 ? options.UpperSplitterDistance : 20;

				// Column widths
				for ( int i = 0 ; i < 3 ; i++ )
					visitListView.Columns[i].Width = options.VisitListViewColumnWidths[i];

				// Alignment for tab page header info
				mainTabs.Alignment = options.VisitTabAlignment;                

				// Swap tab pages
				int letterIndex = mainTabs.TabPages.IndexOf( letterTab );
				// The swap runs only when the current order disagrees with the option, e.g.
				// InvertLetterAndMedia true with letter at 3 and diagnosis at 1 reorders them to
				// letter 1, diagnosis 2.
				int recordIndex = mainTabs.TabPages.IndexOf( diagnosisTab );
				if ( ( options.InvertLetterAndMedia && letterIndex > recordIndex ) || ( !options.InvertLetterAndMedia && letterIndex < recordIndex ) )
				{
					mainTabs.TabPages.Remove( letterTab );
					mainTabs.TabPages.Remove( diagnosisTab );
					if ( options.InvertLetterAndMedia )
					{
						mainTabs.TabPages.Insert( 1 , letterTab );
						mainTabs.TabPages.Insert( 2 , diagnosisTab );
					}
					else
					{
						mainTabs.TabPages.Insert( 1 , diagnosisTab );
						mainTabs.TabPages.Insert( 2 , letterTab );
					}
				}

				// Memo font defaults
				memoEditor.DefaultRTFFont = options.MemoFont;

				// Memo settings
				// Substitute memo images with thumbnails
				helpMenuItem.Checked = options.substituteLinksWithImagesWhenPrinting;

				// Set memo page settings if given
				if ( options.MemoPageSettings != null )
					memoEditor.PageSettings = options.MemoPageSettings;

				// Thumbnail bar settings
				thumbnailBar.HighlightPen = new Pen( options.ThumbnailHLColor,1 );
				// The pen draws the highlight outline and the brush fills it, each from its own
				// color option.
				thumbnailBar.HighlightBrush = new SolidBrush( options.ThumbnailHLColor2 );
				thumbnailBar.ThumbnailHSpacing = options.ThumbnailHSpacing;
				thumbnailBar.ThumbnailVSpacing = options.ThumbnailVSpacing;
				// Show visit of all clients
				thumbnailBar.HighlightCriteria = ( options.ShowAllClientThumbnails ? 0 : (object)CurrentVisitID );
				// Highlight criteria is a boxed 0 when all clients are shown, otherwise the
				// current visit ID, so only that visit's thumbnails are highlighted.
				thumbnailBar.RefreshThumbnails();

				RebuildQuickMediaMenu();
				// Letter control options
				ApplyLetterSettings( letterEditor );

				// Thumbnails options
				SetThumbnailsOrientation( options.ThumbnailsOrientation );
				// View and auto-show are applied after orientation; the bar is hidden only if it
				// is currently shown.
				thumbnailBar.View = options.ThumbnailsViewMode;
				thumbnailBar.AutoShow = options.AutoShowThumbnailBar;
				if ( options.HideThumbnailBar && ThumbnailBarShown )
					HideThumbnailBar();

				// Media player settings
				try
				{
					// Errors from the media player are ignored so later settings still apply;
					// AutoSizeVideo keeps the native size, otherwise the video is stretched to
					// fit.
					mediaPlayer.AutoStart = options.AutoPlayMediaOnSelection;
					if ( options.AutoSizeVideo )
						mediaPlayer.DisplaySize = MediaPlayer.MPDisplaySizeConstants.mpDefaultSize;
					else
						mediaPlayer.DisplaySize = MediaPlayer.MPDisplaySizeConstants.mpFitToSize;
				}
				catch{}

				// Settings for all textboxes
				if ( options.VisualExamQuickInsertSettings == null )
				{
					// Only VisualExamQuickInsertSettings is checked, and when it is null all
					// sixteen settings objects are replaced with fresh defaults.
					options.VisualExamQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.StrumentalExamsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.DrugsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.TherapiesQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.PrecedentDiseasesQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.PrecedentOperationsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.AnamnesisQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.AllergiesQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.PathologyQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.OperationsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.OperationsDetailsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.NextCheckupQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.SignatureQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.PathologyCodeQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.OperationCodeQuickInsertSettings = new TextBoxWithQuickInsertSettings();
					options.GeneratedDRGQuickInsertSettings = new TextBoxWithQuickInsertSettings();
				}
				// Every quick-insert box gets the same details font and fore color.
				for ( int i = 0 ; i < quickInsertBoxes.Length ; i++ )
				{
					quickInsertBoxes[ i ].TextBoxFont = options.DetailsFont;
					ApplyTextBoxForeColor( quickInsertBoxes[ i ] , options.DetailsFontColor );
				}

				// Section names
				complaintLabel.Text = imagesTab.Text = options.detailsSectionNames[ 0 ];
				// Each section name is shared by a detail label and its tab, pairing index 0 to 3
				// with images, documents, section 3 and history.
				findingsLabel.Text = documentsTab.Text = options.detailsSectionNames[ 1 ];
				sectionLabel3.Text = sectionTab3.Text = options.detailsSectionNames[ 2 ];
				followUpLabel.Text = historyTab.Text = options.detailsSectionNames[ 3 ];

				// Hide or show first section tab
				if ( string.IsNullOrEmpty( options.DetailsSectionNames[ 0 ] ) )
					RemoveTabPage( mainTabs , imagesTab );
				else
					EnsureTabPage( mainTabs , imagesTab );

				// Hide or show second section tab
				if ( string.IsNullOrEmpty( options.DetailsSectionNames[ 1 ] ) )
					RemoveTabPage( mainTabs , documentsTab );
				else
					EnsureTabPage( mainTabs , documentsTab );

				// Hide or show third section tab
				if ( string.IsNullOrEmpty( options.DetailsSectionNames[ 2 ] ) )
					RemoveTabPage( mainTabs , sectionTab3 );
				else
					EnsureTabPage( mainTabs , sectionTab3 );

				// Hide or show fourth section tab
				if ( string.IsNullOrEmpty( options.DetailsSectionNames[ 3 ] ) )
					RemoveTabPage( mainTabs , historyTab );
				else
					EnsureTabPage( mainTabs , historyTab );

				// Layout and detail value settings run after the tabs are arranged.
				LayoutVisitDetails( options.AllKindOfVisitDetailsSettings );

				ApplyDetailSettings( options.VisitValuesSettings );

				// While initializing, wire events
				// and show the components information page
				if ( isInitializing )
				{
					// isInitializing guards this block, so events are wired, and the components
					// tab added, only on an assignment made while initializing.
					WireEvents();
					if ( !options.HideComponentsInfoTab )
						AddComponentsTab();
				}
			}
        }

		/// <summary>
		/// Recurses through child containers; within one container it recolors the first direct
		/// TextBox found and returns, leaving that container's later children unvisited.
		/// </summary>
		private void ApplyTextBoxForeColor( Control control , Color newColor )
		{
			foreach ( Control c in control.Controls )
			{
				if ( c is TextBox )
				{
					( c as TextBox ).ForeColor = newColor;
					return;
				}
				else
					if ( c.HasChildren )
						ApplyTextBoxForeColor( c , newColor );
			}
		}

		/// <summary>
		/// Copies the letter-related options onto the given LetterControl; null heading, footer and
		/// page settings leave the control's own values in place.
		/// </summary>
		void ApplyLetterSettings( LetterControl lcontrol )
		{
            lcontrol.UseCustomString = options.ShowCustomStringInLetter;

			lcontrol.LetterEditorControl.DefaultRTFFont = options.LetterFont;

			// set.letterHeadingInfo if undefined shows the headine as is
			if ( options.LetterHeadingInfo != null )
				lcontrol.LetterHeadingInfo = options.LetterHeadingInfo;
			if ( options.LetterFooterInfo != null )
				lcontrol.LetterFooterInfo = options.LetterFooterInfo;

			// Set saved letter headings
			lcontrol.HeaderSavedHeadingInfos = options.SavedLetterHeadingInfos;
			// Saved header and footer lists are assigned even when null.
			lcontrol.FooterSavedHeadingInfos = options.SavedLetterFooterInfos;

			lcontrol.UseCustomString = options.ShowCustomStringInLetter;
			lcontrol.UseDate = options.ShowDateInLetter;
			lcontrol.UsePageNumber = options.ShowPageNumberInLetter;
			lcontrol.DatePageAndCustomFont = options.LetterDatePageAndNameFont;
			lcontrol.UseLetterPlace = options.ShowPlaceInLetter;
			lcontrol.LetterPlace = options.LetterPlace;
			// Patient data and letter data positions go to the control's offset fields.
			lcontrol.customStringOffset = options.patientDataPosition;
			lcontrol.letterDataOffset = options.letterDataPosition;

			lcontrol.HeadingOnFirstPageOnly = options.LetterHeadingOnFirstPage;

			// Set letter page settings if given
			if ( options.LetterPageSettings != null )
				lcontrol.LetterEditorControl.PageSettings = options.LetterPageSettings;
		}

		/// <summary>
		/// Adds the page at the end of the tab list, so a section tab shown again appears after the
		/// other tabs.
		/// </summary>
		private void EnsureTabPage( TabControl owner , TabPage page )
		{
			if ( !owner.TabPages.Contains( page ) )
				owner.TabPages.Add( page );
		}

		/// <summary>
		/// Removing a page that is not present does nothing, so both helpers can be called on every
		/// options change.
		/// </summary>
		private void RemoveTabPage( TabControl owner , TabPage page )
		{
			if ( owner.TabPages.Contains( page ) )
				owner.TabPages.Remove( page );
		}
        #region Toggle the Info Section containing the Components Information
        /// <summary>
        /// Builds a tab with a caption label, a hide button and a browser page, then appends it to
        /// the main tabs.
        /// </summary>
        private void AddComponentsTab()
		{
			#region Fill Components Info Panel
			TabPage ctbpInfo = new TabPage( LocalizedResources.ComponentsString );
			Label ctbpInfoDescription1 = new Label();

			ctbpInfoDescription1.TextAlign = ContentAlignment.MiddleCenter;
			ctbpInfoDescription1.BackColor = SystemColors.ControlLightLight;
			ctbpInfoDescription1.BorderStyle = BorderStyle.FixedSingle;
			ctbpInfoDescription1.Font = SystemFonts.CaptionFont;
			ctbpInfoDescription1.Text = LocalizedResources.ComponentsInfoString1;
			ctbpInfoDescription1.Dock = DockStyle.Top;

			ctbpInfo.Controls.Add( ctbpInfoDescription1 );

			Button ctbpInfoUpdateData = new Button();
			
			ctbpInfoUpdateData.FlatStyle = FlatStyle.Popup;
			ctbpInfoUpdateData.Text = LocalizedResources.ComponentsInfoString2;
			ctbpInfoUpdateData.Dock = DockStyle.Top;
			// The button hides the components tab and keeps it hidden (HideComponentsInfoTab).
			ComponentsTabContext componentsContext = new ComponentsTabContext();
			// The context object holds the owner and the page so the click handler can reach both.
			componentsContext.owner = this;
			componentsContext.tabPage = ctbpInfo;
			ctbpInfoUpdateData.Click += componentsContext.HideComponentsInfoTab;

			ctbpInfo.Controls.Add( ctbpInfoUpdateData );

			WebBrowser ctbpInfoSearch = new WebBrowser();

			ctbpInfoSearch.ScriptErrorsSuppressed = true;
			ctbpInfoSearch.Dock = DockStyle.Fill;
			// Script errors are suppressed; the start address is read from EncodedStringTable and
			// parsed as a Uri.
			ctbpInfoSearch.Url = new Uri( EncodedStringTable.ReadString( 22572 ) );

			ctbpInfo.Controls.Add( ctbpInfoSearch );

            // To show correctly a WebBrowser in Tab Pages it is necessary to bring
            // To front at the end
			ctbpInfoDescription1.BringToFront();
			ctbpInfoUpdateData.BringToFront();
			// Each BringToFront moves its control to the top of the z-order, and docking starts
			// from the back, so the label docks first at the top, the button docks under it and
			// the browser fills the rest.
			ctbpInfoSearch.BringToFront();
            
			// The components tab is appended after all other tabs.
			mainTabs.TabPages.Add( ctbpInfo );
			#endregion
		}
		#endregion
	}
}
