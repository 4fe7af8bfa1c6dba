/*
 * Turns a measured line resistance into a LineState and a translated label. State first treats -1
 * as Unknown, then decides by wiring type: NC and NO lines compare against a fixed 200 threshold,
 * while EOL and DEOL lines are judged against bands around the end-of-line resistor chosen in the
 * loaded system configuration. Each band is the nominal resistance ±12.5 %, and for DEOL an on
 * band sits at twice the nominal value with anything higher counted as tamper. The helper methods
 * turn a Resistor choice into these band limits and throw for any resistor value they do not list.
 */
using System;
using AlarmConfiguration.Lines;
using AlarmConfiguration.Resources;
using Resistor = AlarmConfiguration.Data.SystemGeneral.Resistor;

// ReSharper disable CommentTypo

namespace AlarmConfiguration.Diagnostic;

// ReSharper disable once InconsistentNaming
public class StateCalculation
{

    public enum LineState
    {
        Unknown,
        Off,
        On,
        LineDamaged,
        Tamper
    }

    public static string StateString(double resistance, Line.LineConnectionType connectionType)
    {
        // Classifies first, then labels, so it throws in the same cases as State.
        return StateString(State(resistance, connectionType));
    }


    public static string StateString(LineState state)
    {
        // Each state maps to its own translation entry; Tamper uses the
        // DiagnosticZoneStateSabotage text. A value outside the enum, such as a cast integer,
        // throws.
        switch (state)
        {
            case LineState.Unknown:
                return Translations.DiagnosticZoneStateUnknown;
            case LineState.Off:
                return Translations.DiagnosticZoneStateOff;
            case LineState.On:
                return Translations.DiagnosticZoneStateOn;
            case LineState.Tamper:
                return Translations.DiagnosticZoneStateSabotage;
            case LineState.LineDamaged:
                return Translations.DiagnosticZoneStateDamaged;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// 1.25 / 10 = 0.125, so every band limit below is nominal × 0.875 or nominal × 1.125.
    /// </summary>
    private static double Percent = 1.25 / 10;

    public static LineState State(double resistance, Line.LineConnectionType connectionType)
    {
        // Exact match on -1 only; other negative readings are classified normally, e.g. -5 on an
        // EOL line falls below the damaged limit.
        if (resistance == -1)
        {
            return LineState.Unknown;
        }


        // Both resistors are read from the shared loaded configuration on every call, before the
        // switch, including for NC and NO lines.
        var eolResistor = SystemLoaded.System.Instance.SystemGeneral.EOLResistor;
        var deolResistor = SystemLoaded.System.Instance.SystemGeneral.DEOLResistor;

        switch (connectionType)
        {
            case Line.LineConnectionType.NC:
                // NC: below 200 is Off, 200 and above is On; NO is the mirror, so a reading of 150
                // is Off on NC and On on NO.
                return resistance < 200 ? LineState.Off : LineState.On;
            case Line.LineConnectionType.NO:
                return resistance < 200 ? LineState.On : LineState.Off;
            case Line.LineConnectionType.EOL:
                // With R2k2 the limits are 1925 and 2475: 1500 is LineDamaged, 1925 through 2475
                // inclusive is Off, and anything above, with no upper limit, is On.
                if (resistance < EOLResistorMinOff(eolResistor)) return LineState.LineDamaged;
                if (resistance <= EOLResistorMaxOff(eolResistor))
                    return LineState.Off;
                return LineState.On;
            
            case Line.LineConnectionType.DEOL:
                // With R4k7: below 4112.5 is LineDamaged, up to 5287.5 is Off, up to 10575 is On,
                // and above that is Tamper; e.g. 5000 is Off, 9000 On, 20000 Tamper.
                if (resistance < DEOLResistorMinOff(deolResistor)) return LineState.LineDamaged;
                if (resistance <= DEOLResistorMaxOff(deolResistor))
                    return LineState.Off;
                if (resistance <= DEOLResistorMaxOn(deolResistor))
                    return LineState.On;
                return LineState.Tamper;
            default:
                // Any connection type besides the four listed throws instead of returning Unknown.
                throw new ArgumentOutOfRangeException(nameof(connectionType), connectionType, null);
        }
    }

    /// <summary>
    /// Lower Off limit: nominal ohms × 0.875, e.g. R1k0 gives 875.
    /// </summary>
    private static double EOLResistorMinOff(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 - Percent);
            case Resistor.R1k1:
                return 1100.0 * (1 - Percent);
            case Resistor.R2k2:
                return 2200.0 * (1 - Percent);
            case Resistor.R2k7:
                return 2700.0 * (1 - Percent);
            case Resistor.R3k3:
                return 3300.0 * (1 - Percent);
            case Resistor.R3k74:
                return 3740.0 * (1 - Percent);
            case Resistor.R4k7:
                return 4700.0 * (1 - Percent);
            case Resistor.R5k6:
                return 5600.0 * (1 - Percent);
            case Resistor.R6k8:
                return 6800.0 * (1 - Percent);
            case Resistor.R6k98:
                return 6980.0 * (1 - Percent);
            case Resistor.R10k0:
                return 10000.0 * (1 - Percent);
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }
    
    
    /// <summary>
    /// Upper Off limit: nominal ohms × 1.125, e.g. R10k0 gives 11250.
    /// </summary>
    private static double EOLResistorMaxOff(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 + Percent);
            case Resistor.R1k1:
                return 1100.0 * (1 + Percent);
            case Resistor.R2k2:
                return 2200.0 * (1 + Percent);
            case Resistor.R2k7:
                return 2700.0 * (1 + Percent);
            case Resistor.R3k3:
                return 3300.0 * (1 + Percent);
            case Resistor.R3k74:
                return 3740.0 * (1 + Percent);
            case Resistor.R4k7:
                return 4700.0 * (1 + Percent);
            case Resistor.R5k6:
                return 5600.0 * (1 + Percent);
            case Resistor.R6k8:
                return 6800.0 * (1 + Percent);
            case Resistor.R6k98:
                return 6980.0 * (1 + Percent);
            case Resistor.R10k0:
                return 10000.0 * (1 + Percent);
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }

    /// <summary>
    /// Fixed limits that ignore the resistor argument: 100000 here and 47000 × 0.875 = 41125 in
    /// EOLResistorMinOn.
    /// </summary>
    private static double EOLResistorMaxOn(Resistor resistor)
    {
        return 100000.0;
    }

    private static double EOLResistorMinOn(Resistor resistor)
    {
        return 47000.0 * (1 - Percent);
    }

    /// <summary>
    /// Same values as the EOL Off band, so a resistor gives identical Off limits for EOL and DEOL
    /// lines.
    /// </summary>
    private static double DEOLResistorMinOff(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 - Percent) ;
            case Resistor.R1k1:
                return 1100.0 * (1 - Percent) ;
            case Resistor.R2k2:
                return 2200.0 * (1 - Percent) ;
            case Resistor.R2k7:
                return 2700.0 * (1 - Percent) ;
            case Resistor.R3k3:
                return 3300.0 * (1 - Percent) ;
            case Resistor.R3k74:
                return 3740.0 * (1 - Percent) ;
            case Resistor.R4k7:
                return 4700.0 * (1 - Percent) ;
            case Resistor.R5k6:
                return 5600.0 * (1 - Percent) ;
            case Resistor.R6k8:
                return 6800.0 * (1 - Percent) ;
            case Resistor.R6k98:
                return 6980.0 * (1 - Percent) ;
            case Resistor.R10k0:
                return 10000.0 * (1 - Percent) ;
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }

    
    private static double DEOLResistorMaxOff(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 + Percent) ;
            case Resistor.R1k1:
                return 1100.0 * (1 + Percent) ;
            case Resistor.R2k2:
                return 2200.0 * (1 + Percent) ;
            case Resistor.R2k7:
                return 2700.0 * (1 + Percent) ;
            case Resistor.R3k3:
                return 3300.0 * (1 + Percent) ;
            case Resistor.R3k74:
                return 3740.0 * (1 + Percent) ;
            case Resistor.R4k7:
                return 4700.0 * (1 + Percent) ;
            case Resistor.R5k6:
                return 5600.0 * (1 + Percent) ;
            case Resistor.R6k8:
                return 6800.0 * (1 + Percent) ;
            case Resistor.R6k98:
                return 6980.0 * (1 + Percent) ;
            case Resistor.R10k0:
                return 10000.0 * (1 + Percent) ;
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }
    /// <summary>
    /// On band bounds are the Off bounds doubled, e.g. R2k2 gives 3850 to 4950.
    /// </summary>
    private static double DEOLResistorMinOn(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 - Percent) *2.0;
            case Resistor.R1k1:
                return 1100.0 * (1 - Percent) *2.0;
            case Resistor.R2k2:
                return 2200.0 * (1 - Percent) *2.0;
            case Resistor.R2k7:
                return 2700.0 * (1 - Percent) *2.0;
            case Resistor.R3k3:
                return 3300.0 * (1 - Percent) *2.0;
            case Resistor.R3k74:
                return 3740.0 * (1 - Percent) *2.0;
            case Resistor.R4k7:
                return 4700.0 * (1 - Percent) *2.0;
            case Resistor.R5k6:
                return 5600.0 * (1 - Percent) *2.0;
            case Resistor.R6k8:
                return 6800.0 * (1 - Percent) *2.0;
            case Resistor.R6k98:
                return 6980.0 * (1 - Percent) *2.0;
            case Resistor.R10k0:
                return 10000.0 * (1 - Percent) *2.0;
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }
    /// <summary>
    /// Upper On limit, twice the upper Off limit; State treats anything above it as Tamper.
    /// </summary>
    private static double DEOLResistorMaxOn(Resistor resistor)
    {
        switch (resistor)
        {
            case Resistor.R1k0:
                return 1000.0 * (1 + Percent) *2.0;
            case Resistor.R1k1:
                return 1100.0 * (1 + Percent) *2.0;
            case Resistor.R2k2:
                return 2200.0 * (1 + Percent) *2.0;
            case Resistor.R2k7:
                return 2700.0 * (1 + Percent) *2.0;
            case Resistor.R3k3:
                return 3300.0 * (1 + Percent) *2.0;
            case Resistor.R3k74:
                return 3740.0 * (1 + Percent) *2.0;
            case Resistor.R4k7:
                return 4700.0 * (1 + Percent) *2.0;
            case Resistor.R5k6:
                return 5600.0 * (1 + Percent) *2.0;
            case Resistor.R6k8:
                return 6800.0 * (1 + Percent) *2.0;
            case Resistor.R6k98:
                return 6980.0 * (1 + Percent) *2.0;
            case Resistor.R10k0:
                return 10000.0 * (1 + Percent) *2.0;
            default:
                throw new ArgumentOutOfRangeException(nameof(resistor), resistor, null);
        }
    }

    /// <summary>
    /// Fixed tamper limits independent of the resistor: 41125 lower, 100000 upper.
    /// </summary>
    private static double DEOLResistorMinTamper(Resistor resistor)
    {
        return 47000.0 * (1 - Percent);
    }

    private static double DEOLResistorMaxTamper(Resistor resistor)
    {
        return 100000.0;
    }


}
