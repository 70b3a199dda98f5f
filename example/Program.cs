// Does the host's part, as Everest and the game would: loads the module, places a spring from
// level data and lets a player touch it.
using System;
using System.Linq;
using System.Reflection;
using Celeste;
using Celeste.Mod;
using Celeste.Mod.AntiDashSpring;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

// Builds the module, fills its settings, session and save data from its declared types, then loads
// it. It finds the type registered under the first argument, places it at (8, 8) and collides a
// player whose state and speed come from the other arguments.
var module = new AntiDashSpringModule();
module._Settings = (EverestModuleSettings)Activator.CreateInstance(module.SettingsType);
module._Session = (EverestModuleSession)Activator.CreateInstance(module.SessionType);
module._SaveData = (EverestModuleSaveData)Activator.CreateInstance(module.SaveDataType);
module.Load();
// The first type whose CustomEntity IDs include args[0] wins; "== true" skips types without the
// attribute.
Type type = module.GetType().Assembly.GetTypes()
    .FirstOrDefault(t => t.GetCustomAttribute<CustomEntityAttribute>()?.IDs.Contains(args[0]) == true);
if (type == null)
    Console.WriteLine($"No entity is registered under {args[0]}.");
else
{
    // The found type must derive from Spring and take (EntityData, Vector2 offset).
    var spring = (Spring)Activator.CreateInstance(type, new EntityData { Name = args[0], Position = new Vector2(8, 8) }, Vector2.Zero);
    var player = new Player { Speed = new Vector2(float.Parse(args[2]), float.Parse(args[3])) };
    player.StateMachine.State = int.Parse(args[1]);
    // This calls the collide handler directly, with no overlap test.
    spring.Get<PlayerCollider>().OnCollide(player);
    Console.WriteLine($"{spring.Orientation}: bounced {spring.Bounces > 0}, player speed {player.Speed}");
}
module.Unload();
// Exit code 1 means no entity matched.
return type == null ? 1 : 0;
