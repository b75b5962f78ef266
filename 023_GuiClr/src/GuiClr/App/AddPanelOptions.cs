/*
 * Plain settings object with three read/write values: Sort starts false, AddDuplicates starts
 * true, and InitialChildPanel stays null until a caller sets it.
 */
namespace GuiClr.App {
  public class AddPanelOptions {
    private bool m_bSort;
    private bool m_bAddDuplicates;
    private ChildPanel m_pInitialChildPanel;
  
    public AddPanelOptions() {
      this.m_bSort = false;
      this.m_bAddDuplicates = true;
    }
  
    public bool AddDuplicates {
      get {
        return this.m_bAddDuplicates;
      }
      set {
        this.m_bAddDuplicates = value;
      }
    }
  
    public ChildPanel InitialChildPanel {
      get {
        return this.m_pInitialChildPanel;
      }
      set {
        this.m_pInitialChildPanel = value;
      }
    }
  
    public bool Sort {
      get {
        return this.m_bSort;
      }
      set {
        this.m_bSort = value;
      }
    }
  }
}
