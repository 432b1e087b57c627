// Stand-in for the Dapfor .Net Grid library's ThreadSafeBindingList: a BindingList, so a combo box
// bound to it follows each add and remove. The program changes it on the UI thread only.
using System.ComponentModel;

namespace Dapfor.Net.Data
{
    public class ThreadSafeBindingList<T> : BindingList<T>
    {
    }
}
