/*
 * Passes the live Categories dictionary, so OK edits it in place and saves.
 */
namespace DenkiValtarexTimeChart
{
    // 分類選択
    class SelectCategoryForm : CheckListForm
    {
        internal SelectCategoryForm(DisplaySettings displaySettings)
            : base("分類選択", displaySettings, displaySettings.Categories)
        {
        }
    }
}
