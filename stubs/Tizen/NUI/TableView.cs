// Stand-in for the toolkit's table view. The code only imports its nested types, and uses none of
// them, so it is an empty view here.
using Tizen.NUI.BaseComponents;

namespace Tizen.NUI
{
    public class TableView : View
    {
    }
}
