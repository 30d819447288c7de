/*
 * Two-second hit reaction. Enter shows an injury screen effect and a score popup and makes the
 * role invincible. Execute flashes the mesh colour between red and white and counts injuryTime
 * down by frame time, returning false once it reaches zero. Exit, which Interrupted also reaches,
 * clears invincibility and resets the colour to white.
 */
using UnityEngine;
using RoleAniStates;

namespace RoleBuffStates
{
    public class InjuryBuff : BaseBuff{
        private float injuryTime;
        private Color flashColor;
        public InjuryBuff() : base()
        {
        }

        public override void Enter()
        {
            base.Enter();
            injuryTime = 2f;
            ScreenEffectManager.Instance.CreateScreenEffect(EScreenEffectType.Injury);
            MiscUIAnimation.DowndateScoreShow(GameData.Instance.Player.transform, true, "Prefabs/Base/UpScore");
            curRole.Invincible = true;
        }

        public override bool Execute()
        {
            // Each colour lasts 0.2 s of the 0.4 s cycle. At 1.9 s left, 9.5 mod 2 gives 1.5, so
            // the mesh is red. At 1.7 s left, 8.5 mod 2 gives 0.5, so it is white.
            flashColor = (injuryTime * 5f) % 2f > 1f ? Color.red : Color.white;
            curRole.meshRenderer.material.SetColor("_Color", flashColor);
            injuryTime -= Time.deltaTime;
            // Returns true while time remains and false once the two seconds run out.
            return injuryTime > 0f;
        }

        public override void Interrupted(){
            base.Interrupted();
            Exit();
        }

        public override void Exit() {
            base.Exit();
            curRole.Invincible = false;
            // Resets the colour because Execute may have left it red on its last frame.
            curRole.meshRenderer.material.SetColor("_Color", Color.white);
        }
    }
}
