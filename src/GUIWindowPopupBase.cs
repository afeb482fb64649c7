/// <summary>
/// A window whose IsClosed flag, set by Close, makes its owning window drop it after the next draw.
/// </summary>
public abstract class GUIWindowPopupBase : GUIWindowBase
{
	private bool m_isClosed = false;
	
	public GUIWindowPopupBase(GUIBase parent) : base(parent)
	{}
	
	public bool IsClosed
	{
		get { return m_isClosed; }
	}
	
	public virtual void Close()
	{
		m_isClosed = true;
	}
}
