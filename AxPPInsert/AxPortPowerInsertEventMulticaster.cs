namespace AxPPInsert
{
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// With ClassInterfaceType.None, COM exposes only the implemented event interface, so
  /// notifications arrive through its three methods.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public class AxPortPowerInsertEventMulticaster : PPInsert.__PortPowerInsert
  {
    
    /// <summary>
    /// Owning control that receives every forwarded event.
    /// </summary>
    private AxPortPowerInsert parent;

    public AxPortPowerInsertEventMulticaster(AxPortPowerInsert parent)
    {
      this.parent = parent;
    }

    public virtual void CardDataChanged()
    {
      System.EventArgs e = new System.EventArgs();
      // The parent is passed as sender, not this object, and the empty EventArgs carries no card
      // data.
      parent.RaiseOnCardDataChanged(parent, e);
    }
    
    public virtual void CardInserted()
    {
      System.EventArgs e = new System.EventArgs();
      // Forwarded the same way as the data-change notification.
      parent.RaiseOnCardInserted(parent, e);
    }
    
    public virtual void CardRemoved()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnCardRemoved(parent, e);
    }
  }
}
