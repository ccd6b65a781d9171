/*
 * Declares a model class with no state and only a parameterless constructor.
 */
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MainAccount.Models
{
    class AccountItems
    {
        public AccountItems() { }
    }
}
