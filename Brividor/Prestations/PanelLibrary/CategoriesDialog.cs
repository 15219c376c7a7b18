/*
 * Lets the user edit the shared Prestation.Categories list in a list view, without touching that
 * list until OK is pressed. Each list item keeps its Category in Tag, and currentCategory marks
 * the item whose name and notes are shown in the text boxes. categoryUpdateChanges copies the text
 * boxes back into that item before every selection change, add or OK. GetCategories then rebuilds
 * the shared list from the items in display order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace Brividor.Prestations.PanelLibrary
{
	public partial class CategoriesDialog : Form
	{
		public CategoriesDialog()
		{
			InitializeComponent();
			foreach (var category in Prestation.Categories)
			{
				ListViewItem itm = lvCategories.Items.Add(category.Name);
				// Sub-item 1 is the notes column that the other methods read through SubItems[1].
				ListViewItem.ListViewSubItem sub = itm.SubItems.Add(category.Notes);
				itm.Tag = category;
			}
		}

		private Category currentCategory;
		
		private void lvCategories_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Commit edits to the previously selected list item before the text boxes are
			// overwritten. Selection changes also fire when the old item is deselected, before the
			// new one is selected.
			categoryUpdateChanges();

			if (lvCategories.SelectedItems.Count == 0)
			{
				txtCategoryName.Text = txtCategoryNotes.Text = "";
				grpCategoryDetails.Enabled = false;
				currentCategory = null;
				return;
			}

			grpCategoryDetails.Enabled = true;
			Category category = lvCategories.SelectedItems[0].Tag as Category;
			// The boxes load from the item rather than the Category, so earlier uncommitted edits
			// show up.
			txtCategoryName.Text = lvCategories.SelectedItems[0].Text;
			txtCategoryNotes.Text = lvCategories.SelectedItems[0].SubItems[1].Text;
			currentCategory = category;
		}


		void categoryUpdateChanges()
		{
			if (currentCategory != null)
			{
				foreach (ListViewItem itm in lvCategories.Items)
				{
					if (itm.Tag == currentCategory)
					{
						itm.Text = txtCategoryName.Text;
						itm.SubItems[1].Text = txtCategoryNotes.Text;
						break;
					}
				}
				// Cleared so the boxes emptied on deselection are not written back into the item.
				currentCategory = null;
			}
		}


		private void tsAddCategory_Click(object sender, EventArgs e)
		{
			categoryUpdateChanges();
			Category category = new Category { Name = Properties.Resources.NewCategory };
			ListViewItem itm = lvCategories.Items.Add(category.Name);
			itm.SubItems.Add(category.Notes);
			itm.Tag = category;
			// Selecting raises SelectedIndexChanged, which fills the boxes, so the next line
			// highlights the default name.
			itm.Selected = true;
			txtCategoryName.Select(0, txtCategoryName.TextLength);
		}



		private void tsDelCategory_Click(object sender, EventArgs e)
		{
			if (lvCategories.SelectedItems.Count == 0)
				return;
			lvCategories.SelectedItems[0].Remove();
			currentCategory = null;
		}
		
		
		 
		
		private void btnCategoriesOk_Click(object sender, EventArgs e)
		{
			categoryUpdateChanges();
			GetCategories();
			DialogResult = DialogResult.OK;
		}
		
		
		
		void BtnCategoriesCancelClick(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}
		
		
		public void GetCategories()
		{
			// The same Category objects are updated in place, and those whose items were deleted
			// are dropped.
			Prestation.Categories.Clear();
			foreach (ListViewItem itm in lvCategories.Items)
			{
				Category category = itm.Tag as Category;
				category.Name = itm.Text;
				category.Notes = itm.SubItems[1].Text;
				Prestation.Categories.Add(category);
			}
		}
	}
}
