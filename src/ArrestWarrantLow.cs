/*
 * Defines a callout that spawns a suspect at a random street point near the player, then, once
 * started, arms them with a knife and randomly picks fleeing, fighting or surrendering. Init must
 * run before OnStart, because OnStart uses the suspect that Init spawns.
 */
using System;
using System.Threading.Tasks;

using CalloutAPI;
using CitizenFX.Core;
using CitizenFX.Core.Native;

namespace ArrestWarrantLow
{
    [CalloutProperties("Arrest Warrant", "Callout Author", "1.0", Probability.Medium)]
    public class ArrestWarrantLow : Callout
    {
        private Ped suspect;
        private Random random = new Random();
        public ArrestWarrantLow()
        {
            // Offsets run from 100 to 699 (Next excludes its upper bound), are applied relative to
            // the player, and the result is snapped to the nearest street position.
            float x = random.Next(100, 700);
            float y = random.Next(100, 700);
            InitBase(World.GetNextPositionOnStreet(Game.PlayerPed.GetOffsetPosition(new Vector3(x, y, 0))));
            this.ShortName = "Arrest Warrant";
            this.CalloutDescription = "We've had a report of a wanted person following a media appeal to locate them. Attend the location and try to locate them. We do not expect any issues, the person shows no warnings or issues. " 
                + "The suspect is described as approx 30 years old, white male, wearing a green shirt and jeans, but a short time has elapsed since last sighting and this might have changed slightly. " 
                + "If after an area search, there is no trace, it is likely the suspect has fled.";
            this.ResponseCode = 3;
            this.StartDistance = 50f;
        }
        public async override Task Init()
        {
            this.OnAccept();

            suspect = await SpawnPed(PedHash.ImportExport01SMM, Location);
            // These two flags keep the suspect on their assigned tasks instead of reacting to
            // events around them.
            suspect.AlwaysKeepTask = true;
            suspect.BlockPermanentEvents = true;
            DrawSubtitle("[CONTROL]: Reports of a wanted person coming in. Unit to respond please.", 5000);
        }
        public override void OnStart(Ped player)
        {
            base.OnStart(player);
            suspect.Weapons.Give(WeaponHash.Knife, 1, false, true);
            // The roll is 1 to 100: 1–50 flees (50%), 51–70 attacks (20%), 71–100 surrenders
            // (30%). For example, a roll of 63 takes the Attack branch.
            int roll = random.Next(1, 101);
            if (roll <= 50)
            {
                suspect.Task.FleeFrom(player);
            }
            else if (roll > 50 && roll <= 70)
            {
                Attack(player);
            }
            else
            {
                Surrender();
            }
        }
        public void Attack(Ped player)
        {
            TaskSequence seqTask = new TaskSequence();
            seqTask.AddTask.FightAgainst(player);
            // The sequence is closed before it is handed to the ped, and is disposed only after
            // that hand-off.
            seqTask.Close();
            suspect.Task.PerformSequence(seqTask);
            seqTask.Dispose();
        }
        public void Surrender()
        {
            // A duration of -1 keeps the hands up with no time limit.
            suspect.Task.HandsUp(-1);
        }
        private void DrawSubtitle(string message, int dur)
        {
            // The "STRING" entry with the message added as a substring shows any text as a
            // subtitle for dur milliseconds.
            API.BeginTextCommandPrint("STRING");
            API.AddTextComponentSubstringPlayerName(message);
            API.EndTextCommandPrint(dur, false);
        }

    }
}
