/*
 * Edits the two page sizes of a DisplayRange through spin boxes capped at the given maxima. OK
 * writes into that same object, which the caller also holds, and Cancel leaves it unchanged.
 */
using System;

namespace DenkiValtarexTimeChart
{
    /// <summary>
    /// 表示設定: symbols per page (1 to itemCount) and seconds or events per page (1 to maxX).
    /// OK writes them into the DisplayRange it was given.
    /// </summary>
    class SetDisplayForm : DialogForm
    {
        private System.Windows.Forms.Label label_itemCount;
        private System.Windows.Forms.Label label_range;
        private System.Windows.Forms.NumericUpDown numericUpDown_itemCount;
        private System.Windows.Forms.NumericUpDown numericUpDown_range;
        private DisplayRange displayRange;

        internal SetDisplayForm(ref DisplayRange displayRange, int maxX, int itemCount, bool isByEvent)
        {
            InitializeComponent();
            this.displayRange = displayRange;
            this.label_range.Text = isByEvent ? "イベント数／ページ" : "時間[s]／ページ";
            setRange(this.numericUpDown_itemCount, itemCount, displayRange.ItemCountPerPage);
            setRange(this.numericUpDown_range, maxX, displayRange.RangePerPage);
        }

        private static void setRange(System.Windows.Forms.NumericUpDown upDown, int maximum, int value)
        {
            upDown.Minimum = 1;
            // Minimum and Maximum are set first because NumericUpDown.Value throws outside them. A
            // maximum of 0 becomes 1, and a stored 10 with a maximum of 4 shows 4.
            upDown.Maximum = Math.Max(maximum, 1);
            upDown.Value = Math.Min(Math.Max(value, 1), upDown.Maximum);
        }

        protected override void applySettings()
        {
            this.displayRange.ItemCountPerPage = (int)this.numericUpDown_itemCount.Value;
            this.displayRange.RangePerPage = (int)this.numericUpDown_range.Value;
        }

        /// <summary>
        /// Moves the inherited OK and Cancel buttons up to fit this shorter form.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_itemCount = new System.Windows.Forms.Label();
            this.label_range = new System.Windows.Forms.Label();
            this.numericUpDown_itemCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_range = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_itemCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_range)).BeginInit();
            this.SuspendLayout();
            // 
            // label_itemCount
            // 
            this.label_itemCount.Location = new System.Drawing.Point(12, 14);
            this.label_itemCount.Name = "label_itemCount";
            this.label_itemCount.Size = new System.Drawing.Size(140, 20);
            this.label_itemCount.TabIndex = 0;
            this.label_itemCount.Text = "記号数／ページ";
            // 
            // label_range
            // 
            this.label_range.Location = new System.Drawing.Point(12, 44);
            this.label_range.Name = "label_range";
            this.label_range.Size = new System.Drawing.Size(140, 20);
            this.label_range.TabIndex = 2;
            // 
            // numericUpDown_itemCount
            // 
            this.numericUpDown_itemCount.Location = new System.Drawing.Point(158, 12);
            this.numericUpDown_itemCount.Name = "numericUpDown_itemCount";
            this.numericUpDown_itemCount.Size = new System.Drawing.Size(114, 20);
            this.numericUpDown_itemCount.TabIndex = 1;
            // 
            // numericUpDown_range
            // 
            this.numericUpDown_range.Location = new System.Drawing.Point(158, 42);
            this.numericUpDown_range.Name = "numericUpDown_range";
            this.numericUpDown_range.Size = new System.Drawing.Size(114, 20);
            this.numericUpDown_range.TabIndex = 3;
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(116, 76);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(197, 76);
            // 
            // SetDisplayForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 111);
            this.Controls.Add(this.numericUpDown_range);
            this.Controls.Add(this.numericUpDown_itemCount);
            this.Controls.Add(this.label_range);
            this.Controls.Add(this.label_itemCount);
            this.Name = "SetDisplayForm";
            this.Text = "表示設定";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_itemCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_range)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
