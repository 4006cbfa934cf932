/*
 * Shows an import error report. The constructor takes four lists of ListItem entries and writes
 * them into the list box as titled sections. It also keeps the lists so the copy button can
 * rebuild the same text for the clipboard. Sections appear in a fixed order: path, type,
 * ProductCodes.xml, then other. This order differs from the parameter order, and a section whose
 * list is empty is left out entirely. The list box text and the clipboard text come from two
 * separate copies of the same formatting steps, so a change to one must be made to the other.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
namespace RvtFloorImport
{
    public partial class ErrorForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Held so button1_Click can rebuild the report. They point at the caller's lists, not
        /// copies, so entries the caller adds after construction appear in the copied text but not
        /// in the list box.
        /// </summary>
        private List<ListItem> ErrorListnotFoundBackup;
        private List<ListItem> ErrorListNotAddedBackup;
        private List<ListItem> OtherErrorListBackup;
        private List<ListItem> XMLErrorListBackup;

        /// <summary>
        /// Every list must be non-null, since each one's Count is read without a check.
        /// InitializeComponent runs first because lbxError does not exist until then.
        /// </summary>
        public ErrorForm(List<ListItem> ErrorListnotFound, List<ListItem> ErrorListNotAdded, List<ListItem> OtherErrorList, List<ListItem> XMLErrorList)
        {
            InitializeComponent();

            ErrorListnotFoundBackup = ErrorListnotFound;
            ErrorListNotAddedBackup = ErrorListNotAdded;
            OtherErrorListBackup = OtherErrorList;
            XMLErrorListBackup = XMLErrorList;
            // The header is written only when the list has entries, and the loop below writes
            // nothing for an empty list, so the whole section disappears.
            if (ErrorListnotFound.Count > 0)
            {
                lbxError.Items.Add("MISSING FAMILY PATH ISSUE");
                lbxError.Items.Add("The following Families Could not be added to the project");
                lbxError.Items.Add("Due to the family rfa does not exist");
                lbxError.Items.Add("--------");
            }
            // Each entry becomes one "Value | Name" item, for example Value 3 and Name "Door"
            // gives "3 | Door".
            foreach (ListItem item in ErrorListnotFound)
            {
                lbxError.Items.Add(item.Value + " | " + item.Name);
            }

            // A closing rule and a blank item separate this section from the next one.
            if (ErrorListnotFound.Count > 0)
            {
                lbxError.Items.Add("--------");
                lbxError.Items.Add("");
            }
            if (ErrorListNotAdded.Count > 0)
            {
                lbxError.Items.Add("MISSING FAMILY TYPE ISSUE");
                lbxError.Items.Add("The Following Components are missing and could not be added to the project");
                lbxError.Items.Add("Due to missing family types");
                lbxError.Items.Add("--------");
            }
            foreach (ListItem item in ErrorListNotAdded)
            {
                lbxError.Items.Add(item.Value + " | " + item.Name);
            }

            if (ErrorListNotAdded.Count > 0)
            {
                lbxError.Items.Add("--------");
                lbxError.Items.Add("");
            }
            // XML issues are listed before other issues, even though OtherErrorList comes before
            // XMLErrorList in the parameter list.
            if (XMLErrorList.Count > 0)
            {
                lbxError.Items.Add("PRODUCTCODES XML ISSUE");
                lbxError.Items.Add("The Following Components are missing and could not be added to the project");
                lbxError.Items.Add("Due to a lack of information in ProductCodes.xml");
                lbxError.Items.Add("--------");
            }
            foreach (ListItem item in XMLErrorList)
            {
                lbxError.Items.Add(item.Value + " | " + item.Name);
            }

            if (XMLErrorList.Count > 0)
            {
                lbxError.Items.Add("--------");
                lbxError.Items.Add("");
            }
            // The other section has only a title and a rule, with no explanation lines.
            if (OtherErrorList.Count > 0)
            {
                lbxError.Items.Add("OTHER ISSUE");
                lbxError.Items.Add("--------");
            }
            foreach (ListItem item in OtherErrorList)
            {
                // A Value of 0 is shown as an underscore, so Value 0 and Name "Wall" gives "_ |
                // Wall", while Value 12 gives "12 | Wall".
                if (item.Value == 0)
                { lbxError.Items.Add("_" + " | " + item.Name); }
                else
                { lbxError.Items.Add(item.Value + " | " + item.Name); }
            }
            if (OtherErrorList.Count > 0)
            {
                lbxError.Items.Add("--------");
                lbxError.Items.Add("");
            }
        }
        private void ErrorForm_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a leftover "Copyed" from an earlier click does not stay visible
                // if this attempt fails.
                lblCopy.Text = "";
                string clipboardString = "";
                // Builds the text in the same order and wording as the constructor, ending each
                // line with Environment.NewLine where the constructor adds a separate list box
                // item.
                if (ErrorListnotFoundBackup.Count > 0)
                {
                    clipboardString = clipboardString + "MISSING FAMILY PATH ISSUE" + Environment.NewLine;
                    clipboardString = clipboardString + "The following Families Could not be added to the project" + Environment.NewLine;
                    clipboardString = clipboardString + "Due to the family rfa does not exist" + Environment.NewLine;
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                }
                foreach (ListItem item in ErrorListnotFoundBackup)
                {
                    clipboardString = clipboardString + item.Value + " | " + item.Name + Environment.NewLine;
                }
                if (ErrorListnotFoundBackup.Count > 0)
                {
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                    clipboardString = clipboardString + "" + Environment.NewLine;
                }

                if (ErrorListNotAddedBackup.Count > 0)
                {
                    clipboardString = clipboardString + "MISSING FAMILY TYPE ISSUE" + Environment.NewLine;
                    clipboardString = clipboardString + "The Following Components are missing and could not be added to the project" + Environment.NewLine;
                    clipboardString = clipboardString + "Due to missing family types" + Environment.NewLine;
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                }
                foreach (ListItem item in ErrorListNotAddedBackup)
                {
                    clipboardString = clipboardString + item.Value + " | " + item.Name + Environment.NewLine;
                }
                if (ErrorListNotAddedBackup.Count > 0)
                {
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                    clipboardString = clipboardString + "" + Environment.NewLine;
                }

                if (XMLErrorListBackup.Count > 0)
                {
                    clipboardString = clipboardString + "PRODUCTCODES XML ISSUE" + Environment.NewLine;
                    clipboardString = clipboardString + "The Following Components are missing and could not be added to the project" + Environment.NewLine;
                    clipboardString = clipboardString + "Due to a lack of information in ProductCodes.xml" + Environment.NewLine;
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                }
                foreach (ListItem item in XMLErrorListBackup)
                {
                    clipboardString = clipboardString + item.Value + " | " + item.Name + Environment.NewLine;
                }
                if (XMLErrorListBackup.Count > 0)
                {
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                    clipboardString = clipboardString + "" + Environment.NewLine;
                }

                if (OtherErrorListBackup.Count > 0)
                { 
                    clipboardString = clipboardString + "OTHER ISSUE" + Environment.NewLine;
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                }
                foreach (ListItem item in OtherErrorListBackup)
                {
                    // Same underscore rule as the constructor, so the copied text matches what the
                    // list box shows.
                    clipboardString = clipboardString + (item.Value == 0 ? "_" : item.Value.ToString()) + " | " + item.Name + Environment.NewLine;
                }
                if (OtherErrorListBackup.Count > 0)
                {
                    clipboardString = clipboardString + "--------" + Environment.NewLine;
                    clipboardString = clipboardString + "" + Environment.NewLine;
                }
                // Clipboard.SetText throws on an empty string. When all four lists are empty, the
                // catch below swallows that exception and the label stays blank.
                Clipboard.SetText(clipboardString);
                lblCopy.Text = "Copyed";
            }
            catch
            {

            }
        }
    }
}
