// Stand-in for the toolkit's gadgets: a gadget is a page that a host program loads from a library.
// The host (stubs/SettingsHost, through SettingCore.MenuGadget) calls OnCreate for its view and
// OnDestroy when the page closes. Its strings are looked up in the gadget assembly's embedded
// "<AssemblyName>.TextResources.Resources" in the device language.
using System.Reflection;
using System.Resources;
using Tizen.NUI.BaseComponents;
using Tizen.System;

namespace Tizen.NUI
{
    public enum NUIGadgetType
    {
        Normal,
    }

    public abstract class NUIGadget
    {
        private NUIGadgetResourceManager resourceManager;

        protected NUIGadget(NUIGadgetType type)
        {
        }

        /// <summary>The gadget's own text resources.</summary>
        public NUIGadgetResourceManager NUIGadgetResourceManager => resourceManager ??= new NUIGadgetResourceManager(GetType().Assembly);

        protected virtual View OnCreate() => null;

        protected virtual void OnDestroy() { }
    }

    public class NUIGadgetResourceManager
    {
        private readonly ResourceManager resources;

        internal NUIGadgetResourceManager(Assembly assembly)
        {
            resources = new ResourceManager(assembly.GetName().Name + ".TextResources.Resources", assembly);
        }

        public string GetString(string name) => resources.GetString(name, SystemSettings.LocaleCulture());
    }
}
