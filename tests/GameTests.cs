/*
 * Checks the scripts against the stub engine. Most tests build objects in the shared static scene,
 * run frames or call methods directly, and assert on activity, scale, sorting order, sprite
 * colours, pooled copies and RC4 output. The clock and scene carry over between tests, so each
 * test counts its timings from its own frames.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share one scene, run in turn.
public class GameTests
{
	/// <summary>
	/// The new GameObject joins the shared scene list, so later frames run its component's Start
	/// and Update.
	/// </summary>
	static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

	[Fact]
	public void DestroyerDestroysAfterItsTime() {
		Destroyer destroyer = Add<Destroyer>();
		destroyer.m_fDestroyTime = 1;
		Time.Frame(0.5f);
		Assert.True(destroyer.gameObject.activeSelf);
		// This frame takes the clock 1.5 s past the test's first frame, beyond the one-second time
		// set before it.
		Time.Frame(1);
		Assert.False(destroyer.gameObject.activeSelf);
	}

	[Fact]
	public void EffectSizeChangeInitsGrowsAndClears() {
		EffectSizeChange effect = Add<EffectSizeChange>();
		(effect.m_EndObj1, effect.m_EndObj2) = (new GameObject(), new GameObject());
		effect.init();
		Assert.Equal(new Vector3(-1, 0, 0), effect.m_EndObj2.transform.localPosition);
		effect.SizeChange();
		Assert.Equal(new Vector3(2.1f, 1.1f, 1), effect.transform.localScale);
		effect.ClearSizeChange();
		Assert.Equal(new Vector3(2, 1, 1), effect.transform.localScale);
	}

	[Theory, InlineData(true), InlineData(false)]
	public void SortingLayerIsSetOnTheRenderer(bool particles) {
		// Covers a Renderer that shares its object with a ParticleSystem and a Renderer on its
		// own.
		Renderer renderer = particles ? Add<ParticleSystem>().gameObject.AddComponent<Renderer>() : Add<Renderer>();
		renderer.gameObject.AddComponent<SetParticleSortingLayer>().sortingLayerNum = 3;
		Time.Frame(0);
		Assert.Equal(3, renderer.sortingOrder);
	}

	[Fact]
	public void GuideColoursFollowItsState() {
		UITempGuide guide = Add<UITempGuide>();
		(guide.m_Center, guide.m_Left, guide.m_Right, guide.m_Miss) = (Add<UISprite>(), Add<UISprite>(), Add<UISprite>(), new GameObject());
		Time.Frame(0);
		Assert.Same(guide, UITempGuide.Instance);
		guide.SetGuideState(UITempGuide.eGuideState.Normal);
		guide.SetLeftOn(true);
		Assert.Equal((new Color(0.38f, 0.38f, 1), new Color(0.38f, 0.38f, 0.38f)), (guide.m_Left.color, guide.m_Right.color));
		guide.SetGuideState(UITempGuide.eGuideState.Miss);
		guide.SetRightOn(true);
		Assert.Equal((Color.black, true), (guide.m_Right.color, guide.m_Miss.activeSelf));
		guide.SetGuideState(UITempGuide.eGuideState.Hit);
		Assert.Equal(Color.red, guide.m_Center.color);
		guide.SetVisible(false);
		Assert.False(guide.gameObject.activeSelf);
	}

	[Fact]
	public void RC4EncryptsAndDecrypts() {
		string encrypted = RC4Crypt.EncryptRC4("Key", "Plaintext");
		Assert.Equal("u/MW6NlArwrT", encrypted); // the bytes BB F3 16 E8 D9 40 AF 0A D3
		Assert.Equal("Plaintext", RC4Crypt.DecryptRC4("Key", encrypted));
	}

	[Fact]
	public void PoolHandsBackByTypeAndOriginal() {
		GameObject original = Add<PoolItem>().gameObject;
		PoolItem item = EffectPool.Instantiate(original, new Vector3(1, 2, 3), new Quaternion()).GetComponent<PoolItem>();
		Assert.Equal((new Vector3(1, 2, 3), true), (item.transform.position, item.Spawned));
		WeaponPool.Destroy(item.gameObject);
		Assert.Equal((false, false), (item.Spawned, item.gameObject.activeSelf));
		// Pool matches freed copies on type and original, and the asserts expect the copy freed
		// through WeaponPool to be reused by EffectPool but not by UIPool.
		Assert.NotSame(item.gameObject, UIPool.Instantiate(original));
		Assert.Same(item.gameObject, EffectPool.Instantiate(original));
	}

	[Fact]
	public void PoolItemReturnsAfterItsDestroyTime() {
		PoolItem original = Add<PoolItem>();
		original.m_fDestroyTime = 1;
		PoolItem item = EffectPool.Instantiate(original.gameObject).GetComponent<PoolItem>();
		Time.Frame(0.5f);
		Assert.True(item.Spawned);
		Time.Frame(1);
		// Pool's Update runs before a frame moves the clock, so a return due 1 s after spawning is
		// seen only in this zero-length frame, when the clock reads 1.5 s.
		Time.Frame(0);
		Assert.False(item.Spawned);
	}
}
