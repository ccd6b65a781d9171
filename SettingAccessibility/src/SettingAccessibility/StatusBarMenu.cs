/*
 * Builds a page of six switches, one per status bar item (time, date, battery, signal, Bluetooth,
 * missed events), each bound to its own bool vconf key. CreateSwitchRow does the binding: it reads
 * the key once for the row's initial state and writes the key back whenever the switch changes.
 * The page keeps no state of its own, so the key store is the only record of these choices.
 */
using SettingCore;
using System.Collections.Generic;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace SettingAccessibility;

public class StatusBarMenu : MenuGadget
{
    /// <summary>
    /// Each key stores whether that status bar item is switched on; OnCreate passes one to
    /// CreateSwitchRow per row.
    /// </summary>
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_TIME = "db/setting/accessibility/tts/indicator/time";
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_DATE = "db/setting/accessibility/tts/indicator/date";
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_BATTERY = "db/setting/accessibility/tts/indicator/battery";
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_SIGNAL_STRENGHT = "db/setting/accessibility/tts/indicator/signal_strenght";
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_BLUETOOTH = "db/setting/accessibility/tts/indicator/bluetooth";
    private static readonly string VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_MISSED_EVENTS = "db/setting/accessibility/tts/indicator/missed_events";

    public override string ProvideTitle()
    {
        return NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_INFO");
    }

    protected override View OnCreate()
    {
        base.OnCreate();
        var scrollableContent = new ScrollableBase
        {
            WidthSpecification = LayoutParamPolicies.MatchParent,
            HeightSpecification = LayoutParamPolicies.MatchParent,
            ScrollingDirection = ScrollableBase.Direction.Vertical,
            HideScrollbar = false,
            Layout = new LinearLayout
            {
                LinearOrientation = LinearLayout.Orientation.Vertical,
            },
        };

        // Rows are collected in a list first and then added in list order, which sets their order
        // on screen.
        var rows = new List<View>();
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_TIME"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_TIME));
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_DATE"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_DATE));
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_BATTERY"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_BATTERY));
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_SIGNAL"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_SIGNAL_STRENGHT));
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_BLUETOOTH"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_BLUETOOTH));
        rows.Add(CreateSwitchRow(NUIGadgetResourceManager.GetString("IDS_ST_TTS_STATUS_BAR_EVENTS"), VCONFKEY_SETAPPL_ACCESSIBILITY_TTS_INDICATOR_INFORMATION_MISSED_EVENTS));

        foreach (var row in rows)
        {
            scrollableContent.Add(row);
        }

        return scrollableContent;
    }

    /// <summary>
    /// Static because it uses no instance state; the handler captures only this row's key string,
    /// so each switch writes its own key and no other.
    /// </summary>
    private static View CreateSwitchRow(string text, string vconf)
    {
        // The stored value is read once, when the row is created, and becomes the switch's
        // starting state.
        Interop.Vconf.GetVconfBool(vconf, out var isOn);
        var item = new SwitchListItem(text, "", isOn);
        item.Switch.SelectedChanged += (s, e) =>
        {
            // The new state is written immediately on every change, with no separate save step.
            Interop.Vconf.SetVconfBool(vconf, e.IsSelected);
        };
        return item;
    }
}
