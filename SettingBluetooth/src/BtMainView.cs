using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Binding;
using Tizen.NUI.Components;
using SettingBluetooth;
using SettingBluetooth.Model;
using SettingBluetooth.TextResources;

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
            LinearOrientation = LinearLayout.Orientation.Vertical,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Fills the parent in both directions, so the centered layout has the whole widget area to
        // center its children in.
        WidthSpecification = LayoutParamPolicies.MatchParent;
        HeightSpecification = LayoutParamPolicies.MatchParent;

        var switchRow = new View { Layout = new LinearLayout(), WidthSpecification = LayoutParamPolicies.MatchParent };
        switchRow.Add(new TextLabel(Resources.IDS_BT_BODY_BLUETOOTH));
        OnOffSwitch = new Switch();
        switchRow.Add(OnOffSwitch);
        Add(switchRow);
        ScanButton = new Button();
        Add(ScanButton);
        ScanningNotice = new TextLabel(Resources.IDS_BT_BODY_SCANNING_FOR_DEVICES_ING) { MultiLine = true };
        Add(ScanningNotice);
        Add(new TextLabel(Resources.IDS_BT_BODY_PAIRED_DEVICES));
        PairedList = CreateList();
        Add(new TextLabel(Resources.IDS_BT_BODY_AVAILABLE_DEVICES));
        AvailableList = CreateList();

        // The controller sets the switch to the adapter's state before the handlers are attached,
        // so showing the state does not ask for a change.
        new Controller.ViewController(this);
        OnOffSwitch.SelectedChanged += AdapterController.OnOffSwitchSelectedChanged;
        ScanButton.Clicked += AdapterController.ScanButtonClicked;
    }

    internal Switch OnOffSwitch { get; }

    internal Button ScanButton { get; }

    /// <summary>
    /// Shown while a scan runs.
    /// </summary>
    internal TextLabel ScanningNotice { get; }

    internal View PairedList { get; }

    internal View AvailableList { get; }

    /// <summary>
    /// The list item of a device: its name, selected while it is connected; a tap pairs, connects
    /// or disconnects it.
    /// </summary>
    internal DefaultLinearItem CreateDeviceItem(Device device)
    {
        var item = new DefaultLinearItem { BindingContext = device, WidthSpecification = LayoutParamPolicies.MatchParent };
        item.Label.SetBinding(TextLabel.TextProperty, "Name");
        item.SetBinding(RecyclerViewItem.IsSelectedProperty, "Connected");
        item.Clicked += DeviceController.DeviceItemClicked;
        return item;
    }

    private View CreateList()
    {
        var list = new View
        {
            Layout = new LinearLayout { LinearOrientation = LinearLayout.Orientation.Vertical },
            WidthSpecification = LayoutParamPolicies.MatchParent,
        };
        Add(list);
        return list;
    }
}
