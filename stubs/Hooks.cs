// Stand-in for the game's generated hooks; each game method calls its hook with its body as orig.
using System;
using Interactor = RoR2.Interactor;
using Teleporter = RoR2.TeleporterInteraction;

namespace On.RoR2;

public static class TeleporterInteraction
{
    public static Action<Action<Teleporter>, Teleporter> Start, OnDestroy;
    public static Action<Action<Teleporter, Interactor>, Teleporter, Interactor> OnInteractionBegin;

    public static class ChargingState
    {
        public static Action<Action<Teleporter.ChargingState>, Teleporter.ChargingState> OnEnter;
    }
}
