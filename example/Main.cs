/*
 * Builds a pooled effect copy with a one-second destroy time, a Destroyer set to 1.5 s, a
 * size-change effect, a particle renderer with a sorting-layer setter and a guide with its
 * sprites. Then, for each guide state from Normal to Hit, it runs a frame, steps the size effect
 * and guide, and prints them. It ends by printing the renderer's layer and an RC4 round trip.
 */
#:project ../src/Scripts.csproj
// Plays Unity's part: builds a small scene from the project's scripts and runs its frames.
using UnityEngine;

T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

PoolItem prefab = Add<PoolItem>();
prefab.m_fDestroyTime = 1;
PoolItem effect = EffectPool.Instantiate(prefab.gameObject).GetComponent<PoolItem>();
Destroyer destroyer = Add<Destroyer>();
destroyer.m_fDestroyTime = 1.5f;
EffectSizeChange size = Add<EffectSizeChange>();
(size.m_EndObj1, size.m_EndObj2) = (new GameObject(), new GameObject());
size.init();
Renderer renderer = Add<ParticleSystem>().gameObject.AddComponent<Renderer>();
renderer.gameObject.AddComponent<SetParticleSortingLayer>().sortingLayerName = "Effect";
UITempGuide guide = Add<UITempGuide>();
(guide.m_Center, guide.m_Left, guide.m_Right, guide.m_Miss) = (Add<UISprite>(), Add<UISprite>(), Add<UISprite>(), new GameObject());

for (var state = UITempGuide.eGuideState.Normal; state <= UITempGuide.eGuideState.Hit; state++) {
	// Each frame adds 0.6 s to the clock, so the printed time rises by 0.6 per guide state.
	Time.Frame(0.6f);
	size.SizeChange();
	guide.SetGuideState(state);
	guide.SetLeftOn(true);
	System.Console.WriteLine($"t={Time.time}: effect spawned {effect.Spawned}, destroyer {destroyer.gameObject.activeSelf}, size {size.transform.localScale}, guide {state} {guide.m_Left.color}");
}
string secret = RC4Crypt.EncryptRC4("Key", "Plaintext");
System.Console.WriteLine($"sorting layer {renderer.sortingLayerName}; RC4 {secret} {RC4Crypt.DecryptRC4("Key", secret)}");
