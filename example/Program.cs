// Plays the host: loads the plug-in and drives a teleporter through its life.
using System;
using RoR2;
using UnityEngine;

new GameObject().AddComponent<EasyLocateTeleporter.EasyLocateTeleporter>().Awake();
var teleporter = new GameObject().AddComponent<TeleporterInteraction>();
teleporter.transform.position = new Vector3 { x = 10, z = 25 };
// The teleporter keeps its default Idle state, so Start should leave a shown marker at (10, 0,
// 25); entering the charging state then hides it, and destroying the teleporter removes it.
teleporter.Start();
Show();
new TeleporterInteraction.ChargingState().OnEnter();
Show();
teleporter.OnDestroy();
Show();

void Show()
{
    var marker = UnityEngine.Object.FindObjectOfType<PositionIndicator>();
    var p = marker?.transform.position;
    Console.WriteLine(marker == null ? "No marker" :
        $"Marker at ({p?.x}, {p?.y}, {p?.z}), {(marker.gameObject.activeSelf ? "shown" : "hidden")}");
}
