/*
 * Builds the parameter set for one controller family by filling the inherited header fields and
 * then adding one WTWParameterDefinition per parameter to the inherited Parameters collection. The
 * extension argument picks the variant. Basic gets only the shared entries. Any other extension
 * value also gets two extra blocks: the P10 to P26 block and the CO2 block. The factory-defaults
 * flag decides whether each definition gets its five appliance values right after it is created;
 * without the flag, definitions are added as their constructor leaves them. All of the work is
 * done in the constructor, and the public constants supply the header codes, the counts and the
 * description keys.
 */
using System;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.ParameterSet;

namespace VelraLia.DalveTro.Model.Devices.Mivolia300C
{
    /// <summary>
    /// Derives from WTWParameterFileHeader, whose DateTimeStamp, ControllerCode, ControllerType,
    /// ParameterCount, Description, DefaultDescription and Parameters members the constructor sets;
    /// nothing in this class overrides base behavior.
    /// </summary>
    public class Mivolia300CParameterSet_01 : WTWParameterFileHeader
    {
        /// <summary>
        /// Runs the parameterless base constructor first, and Parameters is used below without
        /// being created here, so it comes from the base. argExtension matters only as Basic versus
        /// not Basic, and argFactoryDefaults only gates the SetApplianceData calls.
        /// </summary>
        public Mivolia300CParameterSet_01(ApplianceCommon.ExtensionType argExtension, bool argFactoryDefaults) : base()
        {
            // Reassigned before every definition; each value matches the P-number in the trailing
            // comment and in the key constant passed with it.
            byte id;

            // Uses the local clock (DateTime.Now, not UtcNow) at the moment the object is built.
            DateTimeStamp = DateTime.Now;

            // 20 (0x14) ControllerCode
            ControllerCode = CONTROLLER_CODE;

            // Only the Basic value takes this branch, and every other ExtensionType value falls
            // into the else branch as the Plus variant. The two optional blocks further down use
            // the same test, so header values and entries always agree on the variant.
            if (argExtension == ApplianceCommon.ExtensionType.Basic)
            {
                // 33 (0x21)	Mivolia300CBasic ControllerType
                ControllerType = CONTROLLER_TYPE_BASIC;
                // 14 (0x0E) Parameterset ParameterCount
                ParameterCount = PARAMETER_COUNT_BASIC;
                DefaultDescription = "Mivolia 300-C (B)";
            }
            else
            {
                // 34 (0x22)	Mivolia300CExtended ControllerType
                ControllerType = CONTROLLER_TYPE_PLUS;
                // 40 (0x28) Parameterset ParameterCount
                ParameterCount = PARAMETER_COUNT_PLUS;
                DefaultDescription = "Mivolia 300-C (P)";
            }
            // Description starts as the variant's default text, so both fields begin with the same
            // value.
            Description = DefaultDescription;

            // The first entry added is P33, not P1, so Parameters is filled in a fixed listing
            // order that differs from id order; P48 and P27 are also placed right after P4.
            id = 33; // P33
            // Arguments are the id, the description key, false, the unit, a factor of 1.0 or 0.1
            // and, for some entries, a trailing true. In this constructor the flow, temperature
            // and voltage entries and P51 pass true, while the other NoUnit, PPM and Percentage
            // entries use the five-argument form.
            WTWParameterDefinition lParameter = new WTWParameterDefinition(id, P33_FLOW_MODE_0, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Every SetApplianceData call in this constructor follows one pattern: the first
                // value equals the fifth, and the first lies between the second and third (here 0
                // ≤ 30 ≤ 50). New or edited entries should keep that shape.
                lParameter.SetApplianceData(
                    30,
                    0,
                    50,
                    30,
                    30
                );
            }
            // Added whether or not defaults were applied, so both modes yield the same entries in
            // the same order and only the appliance data differs.
            Parameters.Add(lParameter);

            id = 1; // P1
            // lParameter now points to a new object; the previous definition is already in
            // Parameters, so reusing the variable does not remove or change it.
            lParameter = new WTWParameterDefinition(id, P01_FLOW_MODE_1, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                // Flow modes 1 to 3 share the second, third and fourth values (30, 150, 5) and
                // differ only in the first and fifth value, which rise as 75, 100, 125.
                lParameter.SetApplianceData(
                    75,
                    30,
                    150,
                    5,
                    75
                );
            }
            Parameters.Add(lParameter);

            id = 2; // P2
            lParameter = new WTWParameterDefinition(id, P02_FLOW_MODE_2, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    100,
                    30,
                    150,
                    5,
                    100
                );
            }
            Parameters.Add(lParameter);

            id = 3; // P3
            lParameter = new WTWParameterDefinition(id, P03_FLOW_MODE_3, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    125,
                    30,
                    150,
                    5,
                    125
                );
            }
            Parameters.Add(lParameter);

            id = 4; // P4
            // Temperature entries pass 0.1 instead of 1.0 as the factor, and their values are
            // three-digit numbers such as 220, 150 and 350.
            lParameter = new WTWParameterDefinition(id, P04_BYPASS_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    220,
                    150,
                    350,
                    5,
                    220
                );
            }
            Parameters.Add(lParameter);

            id = 48; // P48
            // Same 0.1 factor as P4, but its range starts at 0 (0 to 50) instead of 150.
            lParameter = new WTWParameterDefinition(id, P48_BYPASS_TEMP_HYST, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    20,
                    0,
                    50,
                    5,
                    20
                );
            }
            Parameters.Add(lParameter);

            id = 27; // P27
            // First NoUnit entry; it uses the five-argument constructor form, with no trailing
            // true, and its values run from 0 to 2.
            lParameter = new WTWParameterDefinition(id, P27_BYPASS_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    0,
                    0,
                    2,
                    1,
                    0
                );
            }
            Parameters.Add(lParameter);

            id = 7; // P7
            lParameter = new WTWParameterDefinition(id, P07_CV_WTW, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    0,
                    0,
                    1,
                    1,
                    0
                );
            }
            Parameters.Add(lParameter);

            id = 8; // P8
            // The first value is 1 (the top of its 0 to 1 range), unlike P7 just above, which
            // starts at 0 in the same range.
            lParameter = new WTWParameterDefinition(id, P08_UNBALANCE_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    1,
                    0,
                    1,
                    1,
                    1
                );
            }
            Parameters.Add(lParameter);

            id = 9; // P9
            // The only flow entry with a negative second value (-50), giving a range symmetric
            // around its first value 0; its fourth value is 1 rather than the 5 used by flow modes
            // 1 to 3.
            lParameter = new WTWParameterDefinition(id, P09_UNBALANCE_FLOW, false, WTWParameterDefinition.UnitType.M3PerHour, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    0,
                    -50,
                    50,
                    1,
                    0
                );
            }
            Parameters.Add(lParameter);

            // First Plus-only block: 17 entries, P10 through P26, in ascending id order. With the
            // 9 CO2 entries below and the 14 shared entries, a Plus set holds 14 + 17 + 9 = 40
            // entries, the value of PARAMETER_COUNT_PLUS. A Basic set holds only the 14 shared
            // entries, matching PARAMETER_COUNT_BASIC.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                id = 10; // P10
                lParameter = new WTWParameterDefinition(id, P10_EXTRA_HEATER_TYPE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        2,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 11; // P11
                // Temperature entry with the 0.1 factor and trailing true; its range of 150 to 300
                // is narrower at the top than P4's 150 to 350.
                lParameter = new WTWParameterDefinition(id, P11_POSTHEATER_TEMP, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        210,
                        150,
                        300,
                        5,
                        210
                    );
                }
                Parameters.Add(lParameter);

                id = 12; // P12
                // Mode entry with range 0 to 4 and first value 0; P18 has the same range but
                // starts at 1.
                lParameter = new WTWParameterDefinition(id, P12_INPUT1_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        4,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 13; // P13
                // P13 and P14 share the 0 to 100 range, the 0.1 factor and the fourth value 5, but
                // start at opposite ends of the range (0 and 100).
                lParameter = new WTWParameterDefinition(id, P13_INPUT1_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        100,
                        5,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 14; // P14
                lParameter = new WTWParameterDefinition(id, P14_INPUT1_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        100,
                        0,
                        100,
                        5,
                        100
                    );
                }
                Parameters.Add(lParameter);

                id = 15; // P15
                // P15 to P17 and P21 to P23 use identical constructor arguments and identical
                // appliance values, in the same order.
                lParameter = new WTWParameterDefinition(id, P15_CN1_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        4,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 16; // P16
                // Starts at 5 within 0 to 7; P17, P22 and P23 use exactly the same five values.
                lParameter = new WTWParameterDefinition(id, P16_CN1_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        5,
                        0,
                        7,
                        1,
                        5
                    );
                }
                Parameters.Add(lParameter);

                id = 17; // P17
                lParameter = new WTWParameterDefinition(id, P17_CN1_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        5,
                        0,
                        7,
                        1,
                        5
                    );
                }
                Parameters.Add(lParameter);

                id = 18; // P18
                // Shares P12's 0 to 4 range but starts at 1; this is the only place where the two
                // input blocks differ.
                lParameter = new WTWParameterDefinition(id, P18_INPUT2_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        1,
                        0,
                        4,
                        1,
                        1
                    );
                }
                Parameters.Add(lParameter);

                id = 19; // P19
                // Mirrors P13 exactly, with the same unit, factor and five values.
                lParameter = new WTWParameterDefinition(id, P19_INPUT2_VMIN, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        100,
                        5,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 20; // P20
                lParameter = new WTWParameterDefinition(id, P20_INPUT2_VMAX, false, WTWParameterDefinition.UnitType.Voltage, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        100,
                        0,
                        100,
                        5,
                        100
                    );
                }
                Parameters.Add(lParameter);

                id = 21; // P21
                lParameter = new WTWParameterDefinition(id, P21_CN2_COUPLING, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        4,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 22; // P22
                lParameter = new WTWParameterDefinition(id, P22_CN2_INLET, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        5,
                        0,
                        7,
                        1,
                        5
                    );
                }
                Parameters.Add(lParameter);

                id = 23; // P23
                lParameter = new WTWParameterDefinition(id, P23_CN2_EXHAUST, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        5,
                        0,
                        7,
                        1,
                        5
                    );
                }
                Parameters.Add(lParameter);

                id = 24; // P24
                // Mode entry with a 0 to 1 range and first value 0, like P7, P50 and P60.
                lParameter = new WTWParameterDefinition(id, P24_EWT_MODE, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        1,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);

                id = 25; // P25
                // P25 runs from 0 to 100 and P26 from 150 to 400. With these values the two ranges
                // do not overlap, so the starting minimum always stays below the starting maximum
                // (50 < 250).
                lParameter = new WTWParameterDefinition(id, P25_EWT_TEMP_MIN, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        50,
                        0,
                        100,
                        5,
                        50
                    );
                }
                Parameters.Add(lParameter);

                id = 26; // P26
                lParameter = new WTWParameterDefinition(id, P26_EWT_TEMP_MAX, false, WTWParameterDefinition.UnitType.DegrCelcius, 0.1, true);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        250,
                        150,
                        400,
                        5,
                        250
                    );
                }
                Parameters.Add(lParameter);
            }

            // Back to the shared entries: P50 and P51 are added for both variants, between the two
            // Plus-only blocks.
            id = 50; // P50
            lParameter = new WTWParameterDefinition(id, P50_RHTSENSOR_PRESENT, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    0,
                    0,
                    1,
                    1,
                    0
                );
            }
            Parameters.Add(lParameter);

            id = 51; // P51
            // The only NoUnit entry that passes the trailing true; its values run from -2 to 2
            // around 0.
            lParameter = new WTWParameterDefinition(id, P51_RHTSENSOR_SENSITIVITY, false, WTWParameterDefinition.UnitType.NoUnit, 1.0, true);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    0,
                    -2,
                    2,
                    1,
                    0
                );
            }
            Parameters.Add(lParameter);

            // Second Plus-only block, using the same test as before: nine CO2 entries, P52 through
            // P60.
            if (argExtension != ApplianceCommon.ExtensionType.Basic)
            {
                id = 52; // P52
                // All four CO2 sensor pairs (P52/P53 through P58/P59) use the PPM unit, the range
                // 400 to 2000 and a fourth value of 25. Each lower limit starts at 400 (the range
                // minimum) and each upper limit at 1200.
                lParameter = new WTWParameterDefinition(id, P52_CO2_SENSOR_1_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        400,
                        400,
                        2000,
                        25,
                        400
                    );
                }
                Parameters.Add(lParameter);

                id = 53; // P53
                // Same range as its lower-limit partner P52, so with these values nothing stops
                // the lower limit from being set above this one.
                lParameter = new WTWParameterDefinition(id, P53_CO2_SENSOR_1_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        1200,
                        400,
                        2000,
                        25,
                        1200
                    );
                }
                Parameters.Add(lParameter);

                id = 54; // P54
                lParameter = new WTWParameterDefinition(id, P54_CO2_SENSOR_2_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        400,
                        400,
                        2000,
                        25,
                        400
                    );
                }
                Parameters.Add(lParameter);

                id = 55; // P55
                lParameter = new WTWParameterDefinition(id, P55_CO2_SENSOR_2_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        1200,
                        400,
                        2000,
                        25,
                        1200
                    );
                }
                Parameters.Add(lParameter);

                id = 56; // P56
                lParameter = new WTWParameterDefinition(id, P56_CO2_SENSOR_3_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        400,
                        400,
                        2000,
                        25,
                        400
                    );
                }
                Parameters.Add(lParameter);

                id = 57; // P57
                lParameter = new WTWParameterDefinition(id, P57_CO2_SENSOR_3_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        1200,
                        400,
                        2000,
                        25,
                        1200
                    );
                }
                Parameters.Add(lParameter);

                id = 58; // P58
                lParameter = new WTWParameterDefinition(id, P58_CO2_SENSOR_4_LOWER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        400,
                        400,
                        2000,
                        25,
                        400
                    );
                }
                Parameters.Add(lParameter);

                id = 59; // P59
                lParameter = new WTWParameterDefinition(id, P59_CO2_SENSOR_4_UPPER_LIMIT, false, WTWParameterDefinition.UnitType.PPM, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        1200,
                        400,
                        2000,
                        25,
                        1200
                    );
                }
                Parameters.Add(lParameter);

                id = 60; // P60
                // Closes the CO2 block with a 0 to 1 NoUnit entry, back to a fourth value of 1.
                lParameter = new WTWParameterDefinition(id, P60_CO2_SENSORS_ACTIVATED, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
                if (argFactoryDefaults)
                {
                    lParameter.SetApplianceData(
                        0,
                        0,
                        1,
                        1,
                        0
                    );
                }
                Parameters.Add(lParameter);
            }

            id = 63; // P63
            // The only Percentage entry: range 90 to 110 around a starting value of 100, with no
            // trailing true.
            lParameter = new WTWParameterDefinition(id, P63_FLOW_CORRECTION, false, WTWParameterDefinition.UnitType.Percentage, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                    100,
                    90,
                    110,
                    1,
                    100
                );
            }
            Parameters.Add(lParameter);

            id = 64; // P64
            // Last entry for both variants, so every set ends with P64 whatever the extension.
            lParameter = new WTWParameterDefinition(id, P64_SWITCH_DEFAULT_POSITION, false, WTWParameterDefinition.UnitType.NoUnit, 1.0);
            if (argFactoryDefaults)
            {
                lParameter.SetApplianceData(
                        1,
                        0,
                        1,
                        1,
                        1
                    );
            }
            Parameters.Add(lParameter);
        }

        /// <summary>
        /// Must equal the number of Parameters.Add calls the constructor makes for each variant (14
        /// and 40, counted above); adding or removing an entry means updating the matching
        /// constant.
        /// </summary>
        public const int PARAMETER_COUNT_BASIC = 14;
        public const int PARAMETER_COUNT_PLUS = 40;
        /// <summary>
        /// Written to ControllerCode for both variants; only ControllerType (33 or 34) tells Basic
        /// and Plus apart in the header.
        /// </summary>
        public const byte CONTROLLER_CODE = 20;
        public const byte CONTROLLER_TYPE_BASIC = 33;
        public const byte CONTROLLER_TYPE_PLUS = 34;
        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 10105;

        /// <summary>
        /// Each key is passed as the second constructor argument of the definition whose id matches
        /// the P-number in the constant name, for example P33_FLOW_MODE_0 with id 33.
        /// </summary>
        public const string P33_FLOW_MODE_0 = "parameterSetDescriptionFlowMode0";
        public const string P01_FLOW_MODE_1 = "parameterSetDescriptionFlowMode1";
        public const string P02_FLOW_MODE_2 = "parameterSetDescriptionFlowMode2";
        public const string P03_FLOW_MODE_3 = "parameterSetDescriptionFlowMode3";
        public const string P04_BYPASS_TEMP = "parameterSetDescriptionBypassTemp";
        public const string P48_BYPASS_TEMP_HYST = "parameterSetDescriptionBypassTempHyst";
        public const string P27_BYPASS_MODE = "parameterSetDescriptionBypassMode";
        public const string P07_CV_WTW = "parameterSetDescriptionCVWTWMode";
        public const string P08_UNBALANCE_MODE = "parameterSetDescriptionUnbalanceMode";
        public const string P09_UNBALANCE_FLOW = "parameterSetDescriptionUnbalanceFlow";
        public const string P10_EXTRA_HEATER_TYPE = "parameterSetDescriptionExtraHeaterType";
        public const string P11_POSTHEATER_TEMP = "parameterSetDescriptionPostheaterTemp";
        public const string P12_INPUT1_MODE = "parameterSetDescriptionInput1Mode";
        public const string P13_INPUT1_VMIN = "parameterSetDescriptionInput1VMin";
        public const string P14_INPUT1_VMAX = "parameterSetDescriptionInput1VMax";
        public const string P15_CN1_COUPLING = "parameterSetDescriptionCN1Coupling";
        public const string P16_CN1_INLET = "parameterSetDescriptionCN1Inlet";
        public const string P17_CN1_EXHAUST = "parameterSetDescriptionCN1Exhaust";
        public const string P18_INPUT2_MODE = "parameterSetDescriptionInput2Mode";
        public const string P19_INPUT2_VMIN = "parameterSetDescriptionInput2VMin";
        public const string P20_INPUT2_VMAX = "parameterSetDescriptionInput2VMax";
        public const string P21_CN2_COUPLING = "parameterSetDescriptionCN2Coupling";
        public const string P22_CN2_INLET = "parameterSetDescriptionCN2Inlet";
        public const string P23_CN2_EXHAUST = "parameterSetDescriptionCN2Exhaust";
        public const string P24_EWT_MODE = "parameterSetDescriptionEWTMode";
        public const string P25_EWT_TEMP_MIN = "parameterSetDescriptionEWTTempMin";
        public const string P26_EWT_TEMP_MAX = "parameterSetDescriptionEWTTempMax";
        public const string P50_RHTSENSOR_PRESENT = "parameterSetDescriptionRHTSensorPresent";
        public const string P51_RHTSENSOR_SENSITIVITY = "parameterSetDescriptionRHTSensorSensitivity";
        public const string P52_CO2_SENSOR_1_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor1LowerLimit";
        public const string P53_CO2_SENSOR_1_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor1UpperLimit";
        public const string P54_CO2_SENSOR_2_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor2LowerLimit";
        public const string P55_CO2_SENSOR_2_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor2UpperLimit";
        public const string P56_CO2_SENSOR_3_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor3LowerLimit";
        public const string P57_CO2_SENSOR_3_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor3UpperLimit";
        public const string P58_CO2_SENSOR_4_LOWER_LIMIT = "parameterSetDescriptionCO2Sensor4LowerLimit";
        public const string P59_CO2_SENSOR_4_UPPER_LIMIT = "parameterSetDescriptionCO2Sensor4UpperLimit";
        public const string P60_CO2_SENSORS_ACTIVATED = "parameterSetDescriptionCO2SensorsActivated";
        /// <summary>
        /// P63 and P64 are the highest ids and are the last two entries added for both variants.
        /// </summary>
        public const string P63_FLOW_CORRECTION = "parameterSetDescriptionFlowCorrection";
        public const string P64_SWITCH_DEFAULT_POSITION = "parameterSetDescriptionSwitchDefaultPos";
    }
}
