/*
 * Grows this object's x and y scale in steps of 0.1 and resets it to a base of (2,1,1); init also
 * places the two end objects at local x of 1 and -1, turned -90 degrees about x.
 */
using UnityEngine;

public class EffectSizeChange : MonoBehaviour {

    public GameObject m_EndObj1 = null;
    public GameObject m_EndObj2 = null;


    /// <summary>伸縮</summary>
    public void SizeChange(){
        // Each call adds 0.1 to x and y and forces z to 1, so three calls from the reset scale of
        // (2,1,1) give (2.3,1.3,1).
        transform.localScale = new Vector3(transform.localScale.x+0.1f,transform.localScale.y+0.1f,1);
    }
    //初期化
    public void ClearSizeChange(){
        transform.localScale = new Vector3(2,1,1);
    }

    public void init(){
        transform.localScale = new Vector3( 2,1,1 );
        // Both end objects must be assigned before init runs; the Vector2 becomes a local position
        // with z of 0.
        m_EndObj1.transform.localPosition = new Vector2( 1, 0 );
        m_EndObj1.transform.rotation = Quaternion.Euler(-90,0,0);
        m_EndObj2.transform.localPosition = new Vector2( -1, 0 );
        m_EndObj2.transform.rotation = Quaternion.Euler(-90,0,0);
    }
}
