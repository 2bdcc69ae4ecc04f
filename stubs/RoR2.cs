// Stand-in for the game: the teleporter and a blank placeholder marker prefab.
using UnityEngine;
using Hooks = On.RoR2.TeleporterInteraction;

namespace EntityStates
{
    public class EntityState { public virtual void OnEnter() { } }
}

namespace RoR2
{
    public class Interactor : MonoBehaviour { }

    public class PositionIndicator : MonoBehaviour { }

    public static class LegacyResourcesAPI
    {
        /// <summary>
        /// Gives a new object with only these two components on each call, and null for any other
        /// path, while the game loads its real prefab.
        /// </summary>
        public static T Load<T>(string path) where T : class =>
            path == "Prefabs/PositionIndicators/TeleporterChargingPositionIndicator"
                ? new GameObject { components = { new PositionIndicator(), new UI.ChargeIndicatorController() } } as T
                : null;
    }

    public class TeleporterInteraction : MonoBehaviour
    {
        public enum ActivationState { Idle, IdleToCharging, Charging, Charged }

        public static TeleporterInteraction instance;
        public ActivationState activationState;

        /// <summary>
        /// The bodies passed as orig only set or clear instance, or do nothing, while the game's
        /// own methods do much more.
        /// </summary>
        public void Start() =>
            (Hooks.Start ?? ((orig, self) => orig(self)))(self => instance = self, this);

        public void OnInteractionBegin(Interactor activator) =>
            (Hooks.OnInteractionBegin ?? ((orig, self, a) => orig(self, a)))((self, a) => { }, this, activator);

        public void OnDestroy() =>
            (Hooks.OnDestroy ?? ((orig, self) => orig(self)))(self => instance = null, this);

        public class ChargingState : EntityStates.EntityState
        {
            public override void OnEnter() =>
                (Hooks.ChargingState.OnEnter ?? ((orig, self) => orig(self)))(self => { }, this);
        }
    }
}

namespace RoR2.UI
{
    public class ChargeIndicatorController : MonoBehaviour
    {
        public Behaviour chargingText = new GameObject().AddComponent<Behaviour>();
        public Color spriteBaseColor, spriteFlashColor, spriteChargedColor, spriteChargingColor;
    }
}
