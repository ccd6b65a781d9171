using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using SettingBluetooth;
using SettingBluetooth.Model;

namespace SettingBluetooth;

/// <summary>
/// BtMainView is the main view of the Bluetooth setting widget.
/// </summary>
class BtMainView : View
{
    /// <summary>
    /// Constructor for BtMainView class. It sets up a vertically centered linear layout that fills its parent.
    /// </summary>
    public BtMainView()
    {
        Layout = new LinearLayout
        {
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Fills the parent in both directions, so the centered layout has the whole widget area to
        // center its children in.
        WidthSpecification = LayoutParamPolicies.MatchParent;
        HeightSpecification = LayoutParamPolicies.MatchParent;

    }
}
