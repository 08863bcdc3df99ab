/*
 * Implements PPSwipe.__PortPowerSwipe and forwards each CardDataChanged callback to the parent
 * control's RaiseOnCardDataChanged, with the parent as sender.
 */
namespace AxPPSwipe
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPortPowerSwipeEventMulticaster : PPSwipe.__PortPowerSwipe
    {
        private AxPortPowerSwipe parent;
        public AxPortPowerSwipeEventMulticaster(AxPortPowerSwipe parent)
        {
            this.parent = parent;
        }
        public virtual void CardDataChanged()
        {
            // The callback has no parameters, so plain empty EventArgs are passed on.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnCardDataChanged(parent, e);
        }
    }
}
