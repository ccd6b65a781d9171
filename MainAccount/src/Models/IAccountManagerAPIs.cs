/*
 * Nests an account interface inside an otherwise empty class. Implementers expose a settable name
 * and an add method that takes an AccountItems and returns an int.
 */
using System.Runtime;
using Tizen.Applications;
using Tizen.NUI;
using Tizen.NUI.BaseComponents;
using Tizen.NUI.Components;

namespace MainAccount.Models
{
    class IAccountManagerAPIs
    {
        public IAccountManagerAPIs() { }

        public interface AccountAPIs
        {
            public string name { get; set;}

            public int AccountAdd(AccountItems accountItems);
            
        }
    }

}
