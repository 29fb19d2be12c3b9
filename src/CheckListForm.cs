/*
 * A check-list dialog bound to a string-to-bool dictionary. Each key becomes an item, checked when
 * its value is true, in the dictionary's enumeration order. On OK, each item's text is used as the
 * key to write its check back, and then all display settings are saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// A dialog with a checked list, checked where shown. Given names and their shown flags, OK
    /// writes the checks back into the flags and saves the settings.
    /// </summary>
    class CheckListForm : DialogForm
    {
        protected CheckedListBox checkedListBox1;
        private DisplaySettings displaySettings;
        private Dictionary<string, bool> flags;

        protected CheckListForm(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        /// <summary>
        /// The caller's dictionary is kept by reference, so OK changes it in place. The title-only
        /// constructor leaves both fields null, so any subclass that uses it must override
        /// applySettings.
        /// </summary>
        protected CheckListForm(string title, DisplaySettings displaySettings, Dictionary<string, bool> flags)
            : this(title)
        {
            this.displaySettings = displaySettings;
            this.flags = flags;
            foreach (var x in flags)
            {
                this.checkedListBox1.Items.Add(x.Key, x.Value);
            }
        }

        protected override void applySettings()
        {
            var names = this.checkedListBox1.Items.Cast<string>().ToList();
            for (int i = 0; i < names.Count; i++)
            {
                this.flags[names[i]] = this.checkedListBox1.GetItemChecked(i);
            }
            this.displaySettings.saveLastData();
        }

        private void InitializeComponent()
        {
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 12);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(260, 264);
            this.checkedListBox1.TabIndex = 0;
            // 
            // CheckListForm
            // 
            this.Controls.Add(this.checkedListBox1);
            this.Name = "CheckListForm";
            this.ResumeLayout(false);
        }
    }
}
