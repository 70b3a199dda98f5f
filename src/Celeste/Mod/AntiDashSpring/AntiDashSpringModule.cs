using System;
using Monocle;
using MonoMod;
using Celeste;
using Microsoft.Xna.Framework;

namespace Celeste.Mod.AntiDashSpring;

public class AntiDashSpringModule : EverestModule
{



    public static AntiDashSpringModule Instance { get; private set; }

    public override Type SettingsType => typeof(AntiDashSpringModuleSettings);
    public static AntiDashSpringModuleSettings Settings => (AntiDashSpringModuleSettings)Instance._Settings;

    public override Type SessionType => typeof(AntiDashSpringModuleSession);
    public static AntiDashSpringModuleSession Session => (AntiDashSpringModuleSession)Instance._Session;

    public override Type SaveDataType => typeof(AntiDashSpringModuleSaveData);
    public static AntiDashSpringModuleSaveData SaveData => (AntiDashSpringModuleSaveData)Instance._SaveData;

    public AntiDashSpringModule()
    {
        Instance = this;
#if DEBUG
        // debug builds use verbose logging
        Logger.SetLogLevel(nameof(AntiDashSpringModule), LogLevel.Verbose);

#else
        // release builds use info logging to reduce spam in log files
        Logger.SetLogLevel(nameof(AntiDashSpringModule), LogLevel.Info);
#endif
    }

    // loading from code like this is preferable to using [Load] attribute
    // as the methods are only called when the module is enabled
    public override void Load()
    {

    }

    public override void Unload()
    {

    }
}
