/*
 * Marks the teleporter with a yellow on-screen position indicator until the player uses it. A hook
 * on the teleporter's Start spawns the indicator at the teleporter's position. Hooks on
 * interaction and on entering the charging state hide it again. The indicator and its controller
 * sit in two fields shared by all hooks, so the hide hooks rely on Start having run for the
 * current teleporter. OnDestroy removes the indicator and clears both fields.
 */
using System;
using System.Security.Permissions;
using BepInEx;
using EntityStates;
using RoR2;
using UnityEngine;
using Object = UnityEngine.Object;
using RoR2.UI;

namespace EasyLocateTeleporter
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    public class EasyLocateTeleporter : BaseUnityPlugin
    {
        public const string PluginGUID = "SampleMaker.EasyLocateTeleporter";
        public const string PluginAuthor = "SampleMaker";
        public const string PluginName = "EasyLocateTeleporter";
        public const string PluginVersion = "1.0.1";
        /// <summary>
        /// Holds the latest teleporter's indicator, and each Start replaces it.
        /// </summary>
        private PositionIndicator indicator;
        private ChargeIndicatorController nullController;

        public void Awake()
        {
            Log.Init(Logger);
            Log.LogInfo("Awake done, contact at https://invite.example/teleporter");

            On.RoR2.TeleporterInteraction.Start += (orig, self) =>
            {
                orig(self);
                // Reuses the game's charging indicator prefab, placed at the teleporter and left
                // unparented.
                indicator = Instantiate(
                    LegacyResourcesAPI.Load<GameObject>(
                        "Prefabs/PositionIndicators/TeleporterChargingPositionIndicator"),
                    self.transform.position, Quaternion.identity).GetComponent<PositionIndicator>();
                nullController = indicator.GetComponent<ChargeIndicatorController>();
                // Hides the charging text so only the marker sprite is shown.
                nullController.chargingText.gameObject.SetActive(false);
                nullController.chargingText.enabled = false;
                indicator.gameObject.SetActive(true);
                // Setting all four sprite colors to yellow keeps the marker one color whatever
                // charge state the controller shows.
                nullController.spriteBaseColor = Color.yellow;
                nullController.spriteFlashColor = Color.yellow;
                nullController.spriteChargedColor = Color.yellow;
                nullController.spriteChargingColor = Color.yellow;
                // Hides the marker at once if the teleporter is already Charging, Charged or
                // IdleToCharging; a teleporter in any other state, such as Idle, keeps it shown.
                if (!(TeleporterInteraction.instance.activationState !=
                    TeleporterInteraction.ActivationState.Charging &&
                    TeleporterInteraction.instance.activationState !=
                    TeleporterInteraction.ActivationState.Charged) ||
                    TeleporterInteraction.instance.activationState ==
                    TeleporterInteraction.ActivationState.IdleToCharging)
                {
                    indicator.gameObject.SetActive(false);
                    nullController.gameObject.SetActive(false);
                }
            };

            On.RoR2.TeleporterInteraction.ChargingState.OnEnter += (orig, self) =>
            {
                orig(self);
                indicator.gameObject.SetActive(false);
                nullController.gameObject.SetActive(false);
            };

            On.RoR2.TeleporterInteraction.OnInteractionBegin += (orig, self, interactor) =>
            {
                orig(self, interactor);
                indicator.gameObject.SetActive(false);
                nullController.gameObject.SetActive(false);
            };

            On.RoR2.TeleporterInteraction.OnDestroy += (orig, self) =>
            {
                // Both fields are cleared before the original OnDestroy runs, so the next
                // teleporter's Start assigns fresh ones.
                if (indicator != null) Destroy(indicator.gameObject);
                nullController = null;
                indicator = null;
                orig(self);
            };
        }
    }
}
