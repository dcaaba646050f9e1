/*
 * Runs one callout offer by hand: puts the player at the two coordinates passed as arguments,
 * prints the offer, runs Init, then moves the player to the callout's location and starts it.
 */
#:project ../src/ArrestWarrantLow.csproj
using System.Reflection;
using CalloutAPI;
using CitizenFX.Core;

Game.PlayerPed.Position = new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0);
var callout = new ArrestWarrantLow.ArrestWarrantLow();
Console.WriteLine($"Offer ({callout.GetType().GetCustomAttribute<CalloutPropertiesAttribute>()!.Probability}): {callout.ShortName}, code {callout.ResponseCode}, at {callout.Location}: {callout.CalloutDescription}");
await callout.Init();
Game.PlayerPed.Position = callout.Location;
callout.OnStart(Game.PlayerPed);
