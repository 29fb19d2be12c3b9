/*
 * Passes the live Pages dictionary, so OK edits it in place and saves.
 */
namespace DenkiValtarexTimeChart
{
    // ページ選択
    class SelectPageForm : CheckListForm
    {
        internal SelectPageForm(DisplaySettings displaySettings)
            : base("ページ選択", displaySettings, displaySettings.Pages)
        {
        }
    }
}
