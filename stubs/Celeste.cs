// Stand-in for the host (Celeste, Monocle, Everest, MonoMod): only what the mod calls, kept plain.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Monocle;

namespace MonoMod
{
    public class MonoModIgnore : Attribute { }
}

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public virtual Type SettingsType => null;
        public virtual Type SessionType => null;
        public virtual Type SaveDataType => null;
        public EverestModuleSettings _Settings;
        public EverestModuleSession _Session;
        public EverestModuleSaveData _SaveData;
        public abstract void Load();
        public abstract void Unload();
    }

    public class EverestModuleSettings { }
    public class EverestModuleSession { }
    public class EverestModuleSaveData { }
    public enum LogLevel { Verbose, Debug, Info, Warn, Error }

    public static class Logger
    {
        /// <summary>
        /// This stub's SetLogLevel has an empty body, whereas Everest's Logger changes the level
        /// logged for the tag.
        /// </summary>
        public static void SetLogLevel(string tag, LogLevel level) { }
    }
}

namespace Celeste.Mod.Entities
{
    public class CustomEntityAttribute(params string[] ids) : Attribute
    {
        public string[] IDs = ids;
    }
}

namespace Celeste
{
    public class EntityData
    {
        public string Name;
        public Vector2 Position;
        public Dictionary<string, object> Values = new();

        public bool Bool(string key, bool defaultValue) =>
            Values.TryGetValue(key, out object value) ? Convert.ToBoolean(value) : defaultValue;
    }

    public class Player
    {
        public const int StDash = 2, StDreamDash = 9;
        public StateMachine StateMachine = new();
        public Vector2 Speed;

        public bool SideBounce(int dir, float fromX, float fromY)
        {
            if (Speed.X * dir > 240f)
                return false;
            Speed.X = 240f * dir;
            return true;
        }

        public void SuperBounce(float fromY) => Speed.Y = -185f;
    }

    public class Spring : Entity
    {
        public enum Orientations { Floor, WallLeft, WallRight }
        public Orientations Orientation;
        public int Bounces { get; private set; }

        public Spring(Vector2 position, Orientations orientation, bool playerCanUse)
        {
            Position = position;
            Orientation = orientation;
            Add(new PlayerCollider(OnCollide));
        }

        private void BounceAnimate() => Bounces++;

        /// <summary>
        /// Unlike Celeste's spring, this stub bounces and counts on every touch: it ignores dream
        /// dashing, a player rising onto a floor spring, and a SideBounce that returns false.
        /// </summary>
        private void OnCollide(Player player)
        {
            BounceAnimate();
            if (Orientation == Orientations.Floor)
                player.SuperBounce(Top);
            else
                player.SideBounce(Orientation == Orientations.WallLeft ? 1 : -1, Left, CenterY);
        }
    }
}

namespace Monocle
{
    public class Component { }

    public class PlayerCollider(Action<Celeste.Player> onCollide) : Component
    {
        public Action<Celeste.Player> OnCollide = onCollide;
    }

    public class StateMachine : Component
    {
        public int State;
    }

    // entities are points here, with no hitbox
    public class Entity
    {
        public Vector2 Position;
        private List<Component> components = new();
        public float Left => Position.X;
        public float Right => Position.X;
        public float Top => Position.Y;
        public float CenterY => Position.Y;
        public void Add(Component component) => components.Add(component);
        public void Remove(Component component) => components.Remove(component);
        public T Get<T>() where T : Component => (T)components.Find(c => c is T);
    }
}
