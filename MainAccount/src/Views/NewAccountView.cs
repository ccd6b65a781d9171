/*
 * Declares a view class in the Views namespace that has only a parameterless constructor.
 */
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;
using MainAccount.Models;
using MainAccount.res.resx;

namespace MainAccount.Views
{
    internal class NewAccountView
    {
        public NewAccountView() { }
    }
}
