/*
 * Checks the HUD objects a shot spawns, which are found by their clone names. These are the
 * head-shot message from Hud.Kill, the body-shot message with its coin and kill points, and the
 * miss message, plus the fading of the tap hint.
 */
using UnityEngine;
using Xunit;

// The messages and points a shot leaves on the HUD, and the tap hint.
public class FeedbackTests : PlayTest
{
	[Fact]
	public void HitShowsItsMessageAndPointsThatMoveToTheirCounters()
	{
		Play();
		Hud.Kill(0);
		EngineLoop.Step(Frame);
		// The head-shot text is one of two variants.
		Assert.Contains(Clone("HeadShotMessage").GetComponent<GUIText>().text, new[] { "HeadShotMessage A", "HeadShotMessage B" });
		AnimalInFront();
		Click(Hud.mFireWeaponButton.transform);
		GameObject message = Clone("BodyShotMessage");
		// Scale trace: 0.4 after 0.1 s, 1.1 by 0.3 s, then held at 1.1.
		Run(0.1f);
		Assert.Equal(0.4f, message.transform.localScale.x, 3);
		Run(0.2f);
		Assert.Equal(1.1f, message.transform.localScale.x, 3);
		Run(0.4f);
		Assert.Equal(1.1f, message.transform.localScale.x, 3);
		GameObject coins = Clone("CoinPoints"), kills = Clone("KillPoints");
		// A body shot is worth 40 coins and one kill.
		Assert.Equal(new[] { "+40", "+1" }, new[] { coins.GetComponent<GUIText>().text, kills.GetComponent<GUIText>().text });
		Vector3 at = kills.transform.position;
		EngineLoop.Step(Frame);
		// The kill points move 0.01 in a single frame.
		Assert.Equal(0.01f, Vector3.Distance(at, kills.transform.position), 4);
		Run(0.4f);
		// Unity's overloaded == reports destroyed objects as null, so all three are gone by 0.8 s.
		Assert.True(message == null && coins == null && kills == null);
	}

	[Fact]
	public void MissMessageRisesAndGoesAndTheTapHintFadesUntilAPress()
	{
		Play();
		float hint = Hud._TabToSute.color.a;
		Assert.InRange(hint, 0.9f, 0.99f);
		Run(0.4f);
		// Over 0.4 s, which is 20 frames, the hint's alpha falls by 0.02.
		Assert.Equal(hint - 0.02f, Hud._TabToSute.color.a, 3);
		// With the camera raised to y 100, the shot lands as a miss and the pressed button hides
		// the hint.
		WeaponCamera.position = new Vector3(0, 100, 0);
		Click(Hud.mFireWeaponButton.transform);
		Assert.True(Hud._TabToSute.color.a <= 0);
		GameObject miss = Clone("MissMessage");
		Run(0.26f);
		Assert.Equal(0.6f, miss.transform.position.y, 3);
		Run(0.5f);
		Assert.InRange(miss.transform.position.y, 0.8f, 0.95f);
		Run(1);
		Assert.True(miss == null);

		// A fresh world with ControlSelecte 2 hides the hint on its first frame, even when it
		// starts fully white.
		EngineLoop.Reset();
		GameDataManager data = new GameObject("GameDataManager").AddComponent<GameDataManager>();
		data.ControlSelecte = 2;
		HudLayerItemsManager hud = Fill(Child("HUD", new GameObject("Screens").transform).AddComponent<HudLayerItemsManager>());
		hud._TabToSute.color = Color.white;
		EngineLoop.Step(Frame);
		Assert.Equal(0, hud._TabToSute.color.a);
	}
}
