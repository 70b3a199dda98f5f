/*
 * A spring that lets dashing or dream-dashing players pass through and otherwise bounces them
 * sideways or upward. Map data picks the orientation by entity name; the constructor swaps the
 * base spring's player collider for OnCollide, which calls the base's private bounce animation
 * through reflection.
 */
using System;

using Monocle;
using Celeste;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;

using System.Reflection;



namespace WelsaTia
{
    [CustomEntity("WelsaTia/AntiDashSpringL", "WelsaTia/AntiDashSpringR", "WelsaTia/AntiDashSpringU")]
    public partial class AntiDashSpring : Spring
    {
        /// <summary>
        /// Looked up once, when the type initializes; invoked with no arguments to play the base
        /// spring's animation.
        /// </summary>
        private static MethodInfo _bounceAnimateInfo = typeof(Spring).GetMethod("BounceAnimate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod);

        /// <summary>
        /// playerCanUse defaults to true when the map omits it.
        /// </summary>
        public AntiDashSpring(EntityData data, Vector2 offset)
            : this(data.Position + offset, GetOrientation(data.Name), data.Bool("playerCanUse", true))
        { 

        }

        public AntiDashSpring(Vector2 position, Spring.Orientations orientation, bool playerCanUse)
            : base(position, orientation, playerCanUse)
        {
            // Spring's own collider bounces every player.
            Remove(Get<PlayerCollider>());
            // Only this collider remains, so OnCollide decides every bounce.
            Add(new PlayerCollider(OnCollide));
        }

        /// <summary>
        /// Any name outside these three throws, so the entity fails to load.
        /// </summary>
        public static Spring.Orientations GetOrientation(string name) {
            switch (name) {
                case "WelsaTia/AntiDashSpringL":
                    return Spring.Orientations.WallLeft;
                case "WelsaTia/AntiDashSpringR":
                    return Spring.Orientations.WallRight;
                case "WelsaTia/AntiDashSpringU":
                    return Spring.Orientations.Floor;
                default:
                    throw new Exception("Orientation not supported!");
            }
        }

        protected void OnCollide(Player player)
        {
            // Both dash states return early: no bounce and no animation.
            if (player.StateMachine.State == Player.StDreamDash || player.StateMachine.State == Player.StDash)
                return;
    

            if (Orientation == Spring.Orientations.WallLeft)
            {
                // Direction 1 pushes the player rightward from the spring's right edge; the
                // animation plays only when SideBounce reports a bounce.
                if (player.SideBounce(1, this.Right, base.CenterY))
                {
                    _bounceAnimateInfo.Invoke(this, null);
                }
            }
            else if (Orientation == Spring.Orientations.WallRight)
            {
                if (player.SideBounce(-1, this.Left, base.CenterY))
                {
                    _bounceAnimateInfo.Invoke(this, null);
                }
            }
            else if (Orientation == Spring.Orientations.Floor)
            {
                // Y grows downward, so this admits falling or resting players and skips ones
                // moving up.
                if (player.Speed.Y >= 0f)
                {
                    _bounceAnimateInfo.Invoke(this, null);
                    player.SuperBounce(this.Top);
                }
            }
        }

    }
}
