// Stand-in for the toolkit's table view. The code only imports its nested types, and uses none of
// them, so it is an empty class here.
namespace Tizen.NUI
{
    public class TableView
    {
    }
}
