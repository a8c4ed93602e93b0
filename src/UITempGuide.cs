/*
 * Recolors three guide sprites and toggles a miss object for each state; the stored state lets
 * SetLeftOn and SetRightOn act only in Normal.
 */
using UnityEngine;

public class UITempGuide : MonoBehaviour {
	public enum eGuideState
	{
		Normal,
		Miss,
		Hit,
	}
	
	/// <summary>
	/// Set in Start, so it is null until an instance has started, and each later instance replaces
	/// it.
	/// </summary>
	public static UITempGuide Instance;
	
	public UISprite m_Center;
	public UISprite m_Left;
	public UISprite m_Right;
	public GameObject m_Miss;
	
	/// <summary>
	/// Defaults to Normal, the enum's first value, so side highlights work before any SetGuideState
	/// call.
	/// </summary>
	private eGuideState m_State;
	private Color m_NormalColor = new Color(0.38f,0.38f,0.38f);
	private Color m_LeftOnColor = new Color(0.38f,0.38f,1 );
	private Color m_RightOnColor = new Color(1,0.38f,0.38f );
	
	// Use this for initialization
	void Start() 
	{
		Instance = this;
	}
	
	public void SetVisible( bool bShow )
	{
		this.gameObject.SetActive(bShow);
	}
	
	public void SetGuideState( eGuideState eState)
	{
		if( eState == eGuideState.Normal )
		{
			m_Center.color = Color.white;
			m_Left.color = m_NormalColor;
			m_Right.color = m_NormalColor;
			m_Miss.SetActive(false);
		}
		else if( eState == eGuideState.Miss )
		{
			// Miss leaves the center sprite at its current color.
			m_Left.color = Color.black;
			m_Right.color = Color.black;
			m_Miss.SetActive(true);
		}
		else if( eState == eGuideState.Hit )
		{
			m_Center.color = Color.red;
			m_Left.color = Color.black;
			m_Right.color = Color.black;
		}
		
		m_State = eState;
	}
	
	public void SetLeftOn( bool bActive )
	{
		// Ignored in Miss or Hit, so the sides stay black until Normal is set again.
		if( m_State == eGuideState.Normal )
		{
			m_Left.color = bActive? m_LeftOnColor : m_NormalColor;
		}
	}
	
	public void SetRightOn( bool bActive )
	{
		if( m_State == eGuideState.Normal )
		{
			m_Right.color = bActive? m_RightOnColor : m_NormalColor;
		}
	}
}
