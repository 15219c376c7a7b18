/*
 * Holds persisted recipe settings: page layout values, a default recipe, saved recipes and drug
 * database options, all marked serializable. SavedPageSettings copies six page properties to and
 * from a PageSettings object and silently stops on InvalidPrinterException. A new
 * RecipesControlSettings starts with landscape, colour, 12-unit margins and an A5 paper size when
 * the default printer offers one.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using Brividor.ClientClassLibrary;

namespace Brividor.DrugsAndRecipes
{
	[Serializable]
	public class SavedPageSettings
	{
		public bool color;

		public bool landscape;

		public Margins margins;

		public PaperSize paperSize;

		public PaperSource paperSource;

		public PrinterResolution printerResolution;

		/// <summary>
		/// Applies the stored values in order; an InvalidPrinterException stops the copy silently,
		/// leaving earlier properties set and later ones unchanged.
		/// </summary>
		public void GetSavedPageSettings(PageSettings pageSettings)
		{
			try
			{
				pageSettings.Color = color;
				pageSettings.Landscape = landscape;
				pageSettings.Margins = margins;
				pageSettings.PaperSize = paperSize;
				pageSettings.PaperSource = paperSource;
				pageSettings.PrinterResolution = printerResolution;
			}
			catch (InvalidPrinterException)
			{
			}
		}

		/// <summary>
		/// Reverse of GetSavedPageSettings: reads the six properties into the fields, with the same
		/// silent stop on InvalidPrinterException.
		/// </summary>
		public void SetSavedPageSettings(PageSettings pageSettings)
		{
			try
			{
				color = pageSettings.Color;
				landscape = pageSettings.Landscape;
				margins = pageSettings.Margins;
				paperSize = pageSettings.PaperSize;
				paperSource = pageSettings.PaperSource;
				printerResolution = pageSettings.PrinterResolution;
			}
			catch (InvalidPrinterException)
			{
			}
		}
	}

	[Serializable]
	public class RecipesControlSettings
	{
		private SavedPageSettings savedPageSettings;

		private DrugRecipeFields defaultRecipe = new DrugRecipeFields();

		private List<DrugRecipeFields> savedRecipes = new List<DrugRecipeFields>();

		private DrugsDatabaseOptions drugsDatabaseOptions = new DrugsDatabaseOptions();

		public SavedPageSettings SavedPageSettings
		{
			get
			{
				return savedPageSettings;
			}
			set
			{
				savedPageSettings = value;
			}
		}

		public DrugRecipeFields DefaultRecipe
		{
			get
			{
				return defaultRecipe;
			}
			set
			{
				defaultRecipe = value;
			}
		}

		public List<DrugRecipeFields> SavedRecipes
		{
			get
			{
				return savedRecipes;
			}
			set
			{
				savedRecipes = value;
			}
		}

		public DrugsDatabaseOptions DrugsDatabaseOptions
		{
			get
			{
				return drugsDatabaseOptions;
			}
			set
			{
				drugsDatabaseOptions = value;
			}
		}

		public RecipesControlSettings()
		{
			savedPageSettings = new SavedPageSettings();
			PageSettings pageSettings = new PageSettings();
			pageSettings.Landscape = true;
			PrintDocument printDocument = new PrintDocument();
			// Scans the default printer's paper sizes; if several are A5 the last one wins, and if
			// none is, the PageSettings paper size is left as it was.
			foreach (PaperSize paperSize in printDocument.PrinterSettings.PaperSizes)
			{
				if (paperSize.Kind == PaperKind.A5)
				{
					pageSettings.PaperSize = paperSize;
				}
			}
			printDocument.Dispose();
			pageSettings.Color = true;
			// Margins are in hundredths of an inch, so 12 is about 3 mm on each side.
			pageSettings.Margins = new Margins(12, 12, 12, 12);
			savedPageSettings.SetSavedPageSettings(pageSettings);
		}
	}

	public delegate void DrugClickedHandler(Drug drug);

	public delegate Drug OpenDrugsDBHandler();

	public delegate Patient SelectPatientHandler(string searchString);

	public delegate void NewLetterHandler(Patient patient, string description);

	public delegate string CustomDescriptionHandler();

	/// <summary>
	/// Where a recipe form's contents are saved: a new recipe, the default recipe or a saved one.
	/// </summary>
	public enum RecipeStatus
	{
		New,
		Default,
		Saved
	}
}
