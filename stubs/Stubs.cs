// Plain stand-ins for the game's and the callout host's APIs; what they show or do is a console line.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CitizenFX.Core;

namespace CitizenFX.Core
{
    public record struct Vector3(float X, float Y, float Z);
    public enum PedHash { ImportExport01SMM, FreemodeMale01 }
    public enum WeaponHash { Knife }
    public class Ped
    {
        public PedHash Model;
        public Vector3 Position;
        public bool AlwaysKeepTask, BlockPermanentEvents;
        public WeaponCollection Weapons => new() { Ped = this };
        public Tasks Task => new() { Perform = task => Console.WriteLine($"{Model} {task}") };
        /// <summary>
        /// Adds the offset straight onto the position, whereas FiveM's GetOffsetPosition turns the
        /// offset by the ped's heading first.
        /// </summary>
        public Vector3 GetOffsetPosition(Vector3 offset) => new(Position.X + offset.X, Position.Y + offset.Y, Position.Z + offset.Z);
    }
    public class WeaponCollection
    {
        public Ped Ped;
        public void Give(WeaponHash weapon, int ammo, bool equipNow, bool isAmmoLoaded) => Ped.Task.Perform($"is given {weapon}");
    }
    public class Tasks
    {
        internal Action<string> Perform;
        public void FleeFrom(Ped ped) => Perform($"flees from {ped.Model}");
        public void FightAgainst(Ped ped) => Perform($"fights {ped.Model}");
        public void HandsUp(int duration) => Perform($"puts its hands up for {duration} ms");
        public void PerformSequence(TaskSequence sequence) => sequence.Closed.ForEach(Perform);
    }
    public class TaskSequence
    {
        List<string> added = new();
        internal List<string> Closed;
        public Tasks AddTask => new() { Perform = added.Add };
        public void Close() => Closed = added;
        public void Dispose() { }
    }
    public static class Game { public static Ped PlayerPed = new() { Model = PedHash.FreemodeMale01 }; }
    /// <summary>
    /// Gives the position back unchanged, whereas the game moves it to a nearby point on a street.
    /// </summary>
    public static class World { public static Vector3 GetNextPositionOnStreet(Vector3 position) => position; }
}

namespace CitizenFX.Core.Native
{
    public static class API
    {
        static string text;
        public static void BeginTextCommandPrint(string type) => text = "";
        public static void AddTextComponentSubstringPlayerName(string component) => text += component;
        public static void EndTextCommandPrint(int duration, bool drawImmediately) => Console.WriteLine($"subtitle for {duration} ms: {text}");
    }
}

namespace CalloutAPI
{
    public enum Probability { Medium }
    public class CalloutPropertiesAttribute : Attribute
    {
        public Probability Probability;
        public CalloutPropertiesAttribute(string name, string author, string version, Probability probability) { Probability = probability; }
    }
    public abstract class Callout
    {
        public Vector3 Location;
        public string ShortName, CalloutDescription;
        public int ResponseCode;
        public float StartDistance;
        protected void InitBase(Vector3 location) => Location = location;
        public void OnAccept() { }
        protected Task<Ped> SpawnPed(PedHash model, Vector3 position) => Task.FromResult(new Ped { Model = model, Position = position });
        public abstract Task Init();
        public virtual void OnStart(Ped player) { }
    }
}
