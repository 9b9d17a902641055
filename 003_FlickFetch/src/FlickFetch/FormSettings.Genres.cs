/*
 * Manages the genre list on the settings form, where each list item's text is the genre name and
 * its Tag holds three fields joined as "type|source|destination". Selecting exactly one item
 * splits that Tag into the three text boxes, and editing any box writes all three back into the
 * Tag. Two flags coordinate the handlers: newGenreAdded keeps a freshly added blank item alive
 * while its name is typed, and genreTextChanging stops the text-changed handler from writing back
 * while boxes are filled programmatically.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FlickFetch
{
    public partial class FormSettings : Form, IMessageFilter
    {
        #region Genre tab

        #region GenreTab events
        private void lstGenre_SelectedIndexChanged(object sender, EventArgs e)
        {
            // remove empty item unless it's the "new genre item" being edited
            if (!newGenreAdded)
                foreach (ListViewItem i in lstGenre.Items)
                    if (i.Text == "")
                        i.Remove();

            // With zero or several items selected, the fields are cleared and disabled because
            // there is no single Tag to edit.
            if (lstGenre.SelectedItems.Count == 1)
            {
                btnEditGenre.Enabled = true;
                btnRemoveGenre.Enabled = true;
                txtGenreType.Enabled = true;
                txtGenreSource.Enabled = true;
                txtGenreDestination.Enabled = true;
                if (lstGenre.SelectedItems[0].Tag != null && lstGenre.SelectedItems[0].Tag.ToString() != "" && lstGenre.SelectedItems[0].Tag.ToString().Contains("|"))
                {
                    List<string> parts = lstGenre.SelectedItems[0].Tag.ToString().Split('|').ToList();
                    // A Tag that does not split into exactly three parts, e.g. "a|b", is ignored,
                    // so the boxes keep whatever they held before.
                    if (parts.Count == 3)
                    {
                        // The flag stops txtGenre_TextChanged from rebuilding the Tag from
                        // half-loaded boxes during these assignments.
                        genreTextChanging = true;
                        txtGenreType.Text = parts[0];
                        txtGenreSource.Text = parts[1];
                        txtGenreDestination.Text = parts[2];
                        genreTextChanging = false;
                    }
                }
            }
            else
            {
                btnEditGenre.Enabled = false;
                btnRemoveGenre.Enabled = false;
                // Clearing also raises TextChanged, so the flag is set here too.
                genreTextChanging = true;
                txtGenreType.Text = "";
                txtGenreSource.Text = "";
                txtGenreDestination.Text = "";
                genreTextChanging = false;
                txtGenreType.Enabled = false;
                txtGenreSource.Enabled = false;
                txtGenreDestination.Enabled = false;
            }
        }

        private void txtGenre_TextChanged(object sender, EventArgs e)
        {
            // Pipes are stripped so the Tag always splits back into three parts; typing "a|b" as a
            // type stores "ab".
            if (lstGenre.SelectedItems.Count == 1 && !genreTextChanging)
                lstGenre.SelectedItems[0].Tag = $"{txtGenreType.Text.Replace("|", "")}|{txtGenreSource.Text.Replace("|", "")}|{txtGenreDestination.Text.Replace("|", "")}";
        }

        /// <summary>
        /// An empty name or one matching any existing item cancels the rename.
        /// </summary>
        private void lstGenre_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            if (e.Label == "")
                e.CancelEdit = true;
            foreach (ListViewItem i in lstGenre.Items)
                if (i.Text == e.Label)
                    e.CancelEdit = true;

            // Once the first edit ends, a blank item is no longer protected and the next selection
            // change removes it.
            newGenreAdded = false;
        }

        private void lstGenre_DoubleClick(object sender, EventArgs e)
        {
            EditGenre();
        }

        private void btnEditGenre_Click(object sender, EventArgs e)
        {
            EditGenre();
        }

        private void btnAddGenre_Click(object sender, EventArgs e)
        {
            newGenreAdded = true;
            // The blank item is edited in place; the flag keeps the selection handler from
            // deleting it meanwhile.
            lstGenre.Items.Add(string.Empty).BeginEdit();
        }

        private void btnRemoveGenre_Click(object sender, EventArgs e)
        {
            if (lstGenre.SelectedItems.Count == 1)
                if (MessageBox.Show(s("Really remove selected genre?", "Haluatko varmasti poistaa valitun tyylilajin?"), s("Remove selected", "Poista valittu"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    lstGenre.SelectedItems[0].Remove();
        }

        #endregion
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
