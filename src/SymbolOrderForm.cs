/*
 * Reorders only the symbols that pass all three display filters, writing the new order back into
 * the caller's list in place. places records where those symbols sit, and the list box holds them
 * in the same order. OK fills those positions from the list box, leaving hidden symbols where they
 * were.
 */
using System.Collections.Generic;
using System.Linq;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// 並び替え: the symbols shown now, moved with 上へ and 下へ. OK writes them back into the
    /// places the shown symbols take in the list, so each hidden symbol keeps its place.
    /// </summary>
    class SymbolOrderForm : DialogForm
    {
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.Button button_down;
        private List<Symbol> symbols;
        private List<int> places;

        internal SymbolOrderForm(List<Symbol> symbols, DisplaySettings displaySettings)
        {
            InitializeComponent();
            this.symbols = symbols;
            this.places = Enumerable.Range(0, symbols.Count).Where(i => displaySettings.IsDisplay(symbols[i]) && displaySettings.IsDisplayCategory(symbols[i]) && displaySettings.IsDisplayPage(symbols[i])).ToList();
            // Items are Symbol objects shown by their Name property, so OK can put them back
            // directly.
            this.listBox1.DisplayMember = "Name";
            foreach (var i in this.places)
            {
                this.listBox1.Items.Add(symbols[i]);
            }
        }

        private void moveSelected(int delta)
        {
            var index = this.listBox1.SelectedIndex;
            // Ignores the move when nothing is selected or when it would go past either end.
            if (index < 0 || index + delta < 0 || index + delta >= this.listBox1.Items.Count)
            {
                return;
            }
            var item = this.listBox1.Items[index];
            this.listBox1.Items.RemoveAt(index);
            this.listBox1.Items.Insert(index + delta, item);
            this.listBox1.SelectedIndex = index + delta;
        }

        protected override void applySettings()
        {
            for (int i = 0; i < this.places.Count; i++)
            {
                // For example, with A,B,C,D and C hidden, places is 0,1,3. Moving D to the top
                // gives D,A,B, which is written back as D,A,C,B.
                this.symbols[this.places[i]] = (Symbol)this.listBox1.Items[i];
            }
        }

        private void button_up_Click(object sender, System.EventArgs e)
        {
            this.moveSelected(-1);
        }

        private void button_down_Click(object sender, System.EventArgs e)
        {
            this.moveSelected(1);
        }

        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.Location = new System.Drawing.Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(179, 264);
            this.listBox1.TabIndex = 0;
            // 
            // button_up
            // 
            this.button_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_up.Location = new System.Drawing.Point(197, 12);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(75, 25);
            this.button_up.TabIndex = 1;
            this.button_up.Text = "上へ";
            this.button_up.UseVisualStyleBackColor = true;
            this.button_up.Click += new System.EventHandler(this.button_up_Click);
            // 
            // button_down
            // 
            this.button_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_down.Location = new System.Drawing.Point(197, 43);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(75, 25);
            this.button_down.TabIndex = 2;
            this.button_down.Text = "下へ";
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // SymbolOrderForm
            // 
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.listBox1);
            this.Name = "SymbolOrderForm";
            this.Text = "並び替え";
            this.ResumeLayout(false);
        }
    }
}
