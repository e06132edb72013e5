using System;
using System.Collections.Generic;

namespace HWServerConnection
    {
        /// <summary>
        /// The ServerStateNode_TubeOptic class.
        /// </summary>
        public class ServerStateNode_TubeOptic : ServerStateNode
        {
            /// <summary>
            /// The current position of the TubeOptic
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> CurrentPosition;

            /// <summary>
            /// The CanDoTubeOptic
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoTubeOptic;

            /// <summary>
            /// CanDoTubeOpticReadOnly
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoTubeOpticReadOnly;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "TubeOptic";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_TubeOptic"/> class.
            /// </summary>
            public ServerStateNode_TubeOptic()
                : base(ServerStateNode_TubeOptic.StaticNodeName)
            {
                this.CurrentPosition = CreateConnectedEntry<int>("CurrentPosition", 0);
                this.CanDoTubeOptic = CreateConnectedEntry<bool>("CanDoTubeOptic", false);

                // The read-only variant defaults to true while CanDoTubeOptic defaults to false,
                // so the two start out disagreeing until the server sends both.
                this.CanDoTubeOpticReadOnly = CreateConnectedEntry<bool>("CanDoTubeOpticReadOnly", true);

                // Lens nodes are created on demand by the server through CreateDynamicChildNode.
                // The name passed here must equal ServerStateNode_TubeOpticLens.StaticNodeName,
                // which is how the child kind is tied to the factory below.
                CreateDynamicChildrenConnection(ServerStateNode_TubeOpticLens.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                // This must return the same node type whose StaticNodeName was registered in the
                // constructor. A mismatch would attach children of the wrong shape.
                return new ServerStateNode_TubeOpticLens();
            }



        }

        /// <summary>
        /// This node holds the tube optic port magnification: its position, a capability flag, and
        /// one dynamic child per port-mag lens.
        /// </summary>
        public class ServerStateNode_TubeOpticPortMag : ServerStateNode
        {
            /// <summary>
            /// The current position of the TubeOptic port magnification
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> CurrentPositionPortMag;

            /// <summary>
            /// CanDoTubeOpticPortMag
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoPortMag;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "TubeOpticPortMag";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_TubeOpticPortMag"/> class.
            /// </summary>
            public ServerStateNode_TubeOpticPortMag()
                : base(ServerStateNode_TubeOpticPortMag.StaticNodeName)
            {
                this.CurrentPositionPortMag = CreateConnectedEntry<int>("CurrentPositionPortMag", 0);
                this.CanDoPortMag = CreateConnectedEntry<bool>("CanDoPortMag", false);

                // The registered child name and the factory below must refer to the same lens
                // port-mag node type.
                CreateDynamicChildrenConnection(ServerStateNode_TubeOpticLensPortMag.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new ServerStateNode_TubeOpticLensPortMag();
            }
        }



        /// <summary>
        /// The ServerStateNode_ILLEDIllumination class.
        /// </summary>
        public class ServerStateNode_ILLEDIllumination : ServerStateNode
        {
            /// <summary>
            /// Wavelength list of the available LEDs
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> ILLEDWavelengthList;

            /// <summary>
            /// Current setting of the coded slider mode
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> CodedSliderMode;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "ILLEDIllumination";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_ILLEDIllumination"/> class.
            /// </summary>
            public ServerStateNode_ILLEDIllumination()
                : base(ServerStateNode_ILLEDIllumination.StaticNodeName)
            {
                // This default array has length one, not zero, so code reading it before the
                // server sends a value sees one element holding the int default of zero rather
                // than an empty list.
                Array emptyArray = Array.CreateInstance(typeof(int), 1);
                this.ILLEDWavelengthList = CreateConnectedEntry<Array>("ILLEDWavelengthList", emptyArray);

                // A slider mode of -1 marks "not yet reported", since a valid mode is assumed to
                // be non-negative.
                this.CodedSliderMode = CreateConnectedEntry<int>("CodedSliderMode", (int)-1);
            }
        }


        /// <summary>
        /// The ServerStateNode_DIC class.
        /// </summary>
        public class ServerStateNode_DIC : ServerStateNode
        {
            /// <summary>
            /// Minimum board voltage for the current reflector position
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> BiasRangeMin;

            /// <summary>
            /// Maximum board voltage for the current reflector position
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> BiasRangeMax;

            /// <summary>
            /// Voltage for the DIC board
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> BiasValue;



            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "DIC";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_DIC"/> class.
            /// </summary>
            public ServerStateNode_DIC()
                : base(ServerStateNode_DIC.StaticNodeName)
            {
                // Bias min, max and value all start at 0, so the bias range has zero width until
                // the server reports limits for the current reflector position.
                this.BiasRangeMin = CreateConnectedEntry<int>("BiasRangeMin", (int)0);
                this.BiasRangeMax = CreateConnectedEntry<int>("BiasRangeMax", (int)0);
                // BiasValue is writable, while its bounds are read-only. Values written here are
                // expected to lie within BiasRangeMin..BiasRangeMax as last reported.
                this.BiasValue = CreateConnectedEntry<int>("BiasValue", (int)0);
            }
        }


        /// <summary>
        /// This node groups transmitted (TL) and incident (IL) light settings: the aperture and
        /// field ranges and values, mode flags, and the light-source and shutter lists.
        /// </summary>
        public class ServerStateNode_LightControl : ServerStateNode
        {
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> TLApertureRangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> TLApertureRangeMax;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ILApertureRangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ILApertureRangeMax;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> TLFieldRangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> TLFieldRangeMax;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ILFieldRangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ILFieldRangeMax;

            /// <summary>
            /// These four values are writable, while their ranges above are read-only and supplied
            /// by the server.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> TLApertureValue;
            public global::SoftwarePatterns.ITSubjectEntry<int> ILApertureValue;
            public global::SoftwarePatterns.ITSubjectEntry<int> TLFieldValue;
            public global::SoftwarePatterns.ITSubjectEntry<int> ILFieldValue;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ActiveLightMode;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> FieldDiaphragmAvailable;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> ApertureAvailable;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> ApertureAdjustable;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> HasTLILLampSwitch;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsTLILLampSwitchModeAdjustable;
            public global::SoftwarePatterns.ITSubjectEntry<int> TLILLampSwitchMode;

            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> ILFieldShapeList;

            public ServerStateNode_MicroscopeLightSourceList MicroscopeLightSourceList;
            public ServerStateNode_MicroscopeShutterList MicroscopeShutterList;

            public static string StaticNodeName
            {
                get
                {
                    return "LightControl";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_LightControl"/> class.
            /// </summary>
            public ServerStateNode_LightControl()
                : base(ServerStateNode_LightControl.StaticNodeName)
            {
                // Every min/max pair starts at 0/0, so each range has zero width until the server
                // publishes the hardware limits. Clamping a value against it before then yields 0.
                this.TLApertureRangeMin = CreateConnectedEntry<int>("TLApertureRangeMin", (int)0);
                this.TLApertureRangeMax = CreateConnectedEntry<int>("TLApertureRangeMax", (int)0);
                this.ILApertureRangeMin = CreateConnectedEntry<int>("ILApertureRangeMin", (int)0);
                this.ILApertureRangeMax = CreateConnectedEntry<int>("ILApertureRangeMax", (int)0);

                this.TLFieldRangeMin = CreateConnectedEntry<int>("TLFieldRangeMin", (int)0);
                this.TLFieldRangeMax = CreateConnectedEntry<int>("TLFieldRangeMax", (int)0);
                this.ILFieldRangeMin = CreateConnectedEntry<int>("ILFieldRangeMin", (int)0);
                this.ILFieldRangeMax = CreateConnectedEntry<int>("ILFieldRangeMax", (int)0);

                this.TLApertureValue = CreateConnectedEntry<int>("TLApertureValue", (int)0);
                this.ILApertureValue = CreateConnectedEntry<int>("ILApertureValue", (int)0);
                this.TLFieldValue = CreateConnectedEntry<int>("TLFieldValue", (int)0);
                this.ILFieldValue = CreateConnectedEntry<int>("ILFieldValue", (int)0);
                // An active light mode of 100 is the value held before the server reports one. It
                // matches the default of the TL/IL lamp switch mode below.
                this.ActiveLightMode = CreateConnectedEntry<int>("ActiveLightMode", (int)100);
                
                // The availability flags default to true, the opposite of the lamp-switch flags
                // below, which default to false. The diaphragm and aperture controls therefore
                // appear usable before the server answers.
                this.FieldDiaphragmAvailable =  CreateConnectedEntry<bool>("FieldDiaphragmAvailable", (bool)(true));
                this.ApertureAvailable =  CreateConnectedEntry<bool>("ApertureAvailable", (bool)(true));
                this.ApertureAdjustable =  CreateConnectedEntry<bool>("ApertureAdjustable", (bool)(true));
                
                // The lamp switch defaults to absent and not adjustable, so its mode controls stay
                // hidden until the server reports the hardware.
                this.HasTLILLampSwitch = this.CreateConnectedEntry<bool>("HasTLILLampSwitch", false);
                this.IsTLILLampSwitchModeAdjustable = this.CreateConnectedEntry<bool>("IsTLILLampSwitchModeAdjustable", false);
                // This shares the sentinel 100 with ActiveLightMode, so both read as "unset" in
                // the same way until the server sends values.
                this.TLILLampSwitchMode = this.CreateConnectedEntry<int>("TLILLampSwitchMode", (int)100);
                
                // This empty list is typed as string, unlike the int lists elsewhere. A consumer
                // that casts the elements must expect strings.
                Array emptyArray = Array.CreateInstance(typeof(string), 0);
                this.ILFieldShapeList = CreateConnectedEntry<Array>("ILFieldShapeList", emptyArray);

                // The light-source and shutter lists are fixed child nodes created once per
                // LightControl. Their own entries come from dynamic children that the server adds.
                this.MicroscopeLightSourceList = new ServerStateNode_MicroscopeLightSourceList();
                // The child must be created before it is connected, and the field keeps the same
                // instance that was connected, so reads through the field see the synchronised
                // node.
                this.CreateChildConnection(MicroscopeLightSourceList);

                this.MicroscopeShutterList = new ServerStateNode_MicroscopeShutterList();
                this.CreateChildConnection(MicroscopeShutterList);
                
            }
        }

        /// <summary>
        /// The ServerStateNode_AFC class.
        /// </summary>
        public class ServerStateNode_AFC : ServerStateNode
        {
            /// <summary>
            /// Variables required for the HCS AutoFocus
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<bool> IsMirrorActive;
            public global::SoftwarePatterns.ITSubjectEntry<bool> IsMirrorLocked;
            public global::SoftwarePatterns.ITSubjectEntry<bool> IsHoldCurrentZPos;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> StatusLED1;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> StatusLED2;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> LEDStatusColorList;
            public global::SoftwarePatterns.ITSubjectEntry<double> CurrentOffset;
            public global::SoftwarePatterns.ITSubjectEntry<double> SetPointOffset;

            /// <summary>
            /// Range of the z-Offset in m
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<double> ZoneRangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<double> ZoneRangeMax;
            /// <summary>
            /// ZoneCount
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ZoneCount;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "AFC";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_AFC"/> class.
            /// </summary>
            public ServerStateNode_AFC()
                : base(ServerStateNode_AFC.StaticNodeName)
            {
                this.IsMirrorActive = CreateConnectedEntry<bool>("IsMirrorActive", false);
                this.IsMirrorLocked = CreateConnectedEntry<bool>("IsMirrorLocked", false);
                // The server key here is "IsHoldZPos", not the field name. Renaming the field does
                // not change the key, and changing the string would disconnect this entry from the
                // server value.
                this.IsHoldCurrentZPos = CreateConnectedEntry<bool>("IsHoldZPos", false);
                this.StatusLED1 = CreateConnectedEntry<int>("StatusLED1", 0);
                // The two status LEDs start with different defaults, 0 and 4. Code that compares
                // them before the first server update sees them as differing.
                this.StatusLED2 = CreateConnectedEntry<int>("StatusLED2", (int)4);
                // The range is in metres, like the other z values in this node. A default of -2.0
                // lies outside any plausible offset, so it reads as "not yet received" rather than
                // as a real position.
                this.ZoneRangeMin = CreateConnectedEntry<double>("ZoneRangeMin", -2.0);
                // Both zone range bounds start at -2.0, so until the server publishes a range, min
                // equals max and the range has zero width.
                this.ZoneRangeMax = CreateConnectedEntry<double>("ZoneRangeMax", -2.0);
                this.ZoneCount = CreateConnectedEntry<int>("ZoneCount", 0);
                // The current and set-point offsets share the -2.0 default with the zone range, so
                // an untouched offset can be recognised by that value.
                this.CurrentOffset = CreateConnectedEntry<double>("CurrentOffset", -2.0);
                this.SetPointOffset = CreateConnectedEntry<double>("SetPointOffset", -2.0);
                Array emptyArray = Array.CreateInstance(typeof(int), 0);
                // The colour list starts empty (length zero). Code indexing it by a status LED
                // value must check the length first, or it will throw before the server fills it.
                this.LEDStatusColorList = CreateConnectedEntry<System.Array>("LEDStatusColorList", emptyArray);
            }
        }

        /// <summary>
        /// This node describes one stereo TL base scene, created dynamically under the scene list.
        /// </summary>
        public class CServerStateNode_StereoTLBaseScene : ServerStateNode
        {
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Index;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> SceneType;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> AvailableFineTuningControlList;

            public static string StaticNodeName
            {
                get
                {
                    return "StereoTLBaseScene";
                }
            }

            public CServerStateNode_StereoTLBaseScene()
                : base(CServerStateNode_StereoTLBaseScene.StaticNodeName)
            {
                // Index and SceneType start at -1 so that a scene whose data has not arrived
                // cannot be mistaken for index 0.
                this.Index = CreateConnectedEntry<int>("Index", -1);
                this.SceneType = CreateConnectedEntry<int>("SceneType", -1);
                Array emptyArray = Array.CreateInstance(typeof(int), 0);
                // This holds fine-tuning control indices for the scene and starts empty (length
                // zero).
                this.AvailableFineTuningControlList = CreateConnectedEntry<Array>("AvailableFineTuningControlList", emptyArray);
            }
        }

        /// <summary>
        /// This node holds no entries of its own. All scenes arrive as dynamic children built by
        /// CreateDynamicChildNode.
        /// </summary>
        public class CServerStateNode_StereoTLBaseSceneList : ServerStateNode
        {
            public static string StaticNodeName
            {
                get
                {
                    return "StereoTLBaseSceneList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="CServerStateNode_StereoTLBaseSceneList"/> class.
            /// </summary>
            public CServerStateNode_StereoTLBaseSceneList()
                : base(CServerStateNode_StereoTLBaseSceneList.StaticNodeName)
            {
                // The child name registered here must match the type returned by
                // CreateDynamicChildNode.
                CreateDynamicChildrenConnection(CServerStateNode_StereoTLBaseScene.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new CServerStateNode_StereoTLBaseScene();
            }
        }


        /// <summary>
        /// This node describes one fine-tuning control. The -1 index and type mean "not yet
        /// received", and a 0/0 range means no limits have been sent.
        /// </summary>
        public class CServerStateNode_StereoTLBaseFinetuningControl : ServerStateNode
        {
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Index;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Type;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RangeMin;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RangeMax;

            public static string StaticNodeName
            {
                get
                {
                    return "StereoTLBaseFinetuningControl";
                }
            }

            public CServerStateNode_StereoTLBaseFinetuningControl()
                : base(CServerStateNode_StereoTLBaseFinetuningControl.StaticNodeName)
            {
                this.Index = CreateConnectedEntry<int>("Index", -1);
                this.Type = CreateConnectedEntry<int>("Type", -1);
                this.RangeMin = CreateConnectedEntry<int>("RangeMin", 0);
                this.RangeMax = CreateConnectedEntry<int>("RangeMax", 0);
            }
        }

        /// <summary>
        /// This is a container with no entries of its own. Controls are added as dynamic children.
        /// </summary>
        public class CServerStateNode_StereoTLBaseFinetuningControlList : ServerStateNode
        {
            public static string StaticNodeName
            {
                get
                {
                    return "StereoTLBaseFinetuningControlList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="CServerStateNode_StereoTLBaseFinetuningControlList"/> class.
            /// </summary>
            public CServerStateNode_StereoTLBaseFinetuningControlList()
                : base(CServerStateNode_StereoTLBaseFinetuningControlList.StaticNodeName)
            {
                // This child name must stay in step with the factory below.
                CreateDynamicChildrenConnection(CServerStateNode_StereoTLBaseFinetuningControl.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new CServerStateNode_StereoTLBaseFinetuningControl();
            }
        }



        /// <summary>
        /// This is the stereo TL base root. It holds a capability flag and two fixed child lists.
        /// </summary>
        public class ServerStateNode_StereoTLBase : ServerStateNode
        {
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsStereoTLFinetuningBase;
            public CServerStateNode_StereoTLBaseFinetuningControlList FinetuningControlList;
            public CServerStateNode_StereoTLBaseSceneList SceneList;

            public static string StaticNodeName
            {
                get
                {
                    return "StereoTLBase";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_StereoTLBase"/> class.
            /// </summary>
            public ServerStateNode_StereoTLBase()
                : base(ServerStateNode_StereoTLBase.StaticNodeName)
            {
                this.IsStereoTLFinetuningBase = CreateConnectedEntry<bool>("IsStereoTLFinetuningBase", false);

                // Both lists are created and connected in the constructor, so the fields are never
                // null once the node exists.
                this.FinetuningControlList = new CServerStateNode_StereoTLBaseFinetuningControlList();
                this.CreateChildConnection(FinetuningControlList);

                this.SceneList = new CServerStateNode_StereoTLBaseSceneList();
                this.CreateChildConnection(SceneList);
            }
        }


        /// <summary>
        /// The ServerStateNode_MicroscopeShutter class.
        /// </summary>
        public class ServerStateNode_MicroscopeShutter : ServerStateNode
        {
            /// <summary>
            /// Index of the microscope-shutter
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Index;

            /// <summary>
            /// Name of the microscope-shutter
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<string> Name;

            /// <summary>
            /// Type of the microscope-shutter
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Type;


            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "MicroscopeShutter";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MicroscopeShutter"/> class.
            /// </summary>
            public ServerStateNode_MicroscopeShutter()
                : base(ServerStateNode_MicroscopeShutter.StaticNodeName)
            {
                // Index and Type start at -1 and Name starts as an empty string until the server
                // fills in the shutter.
                this.Index = CreateConnectedEntry<int>("Index", -1);
                this.Name = CreateConnectedEntry<string>("Name", "");
                this.Type = CreateConnectedEntry<int>("Type", -1);
            }
        }

        /// <summary>
        /// The ServerStateNode_MicroscopeShutterList class.
        /// </summary>
        public class ServerStateNode_MicroscopeShutterList : ServerStateNode
        {
            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "MicroscopeShutterList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MicroscopeShutterList"/> class.
            /// </summary>
            public ServerStateNode_MicroscopeShutterList()
                : base(ServerStateNode_MicroscopeShutterList.StaticNodeName)
            {
                // Shutter entries are created only by CreateDynamicChildNode, under this
                // registered name.
                CreateDynamicChildrenConnection(ServerStateNode_MicroscopeShutter.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new ServerStateNode_MicroscopeShutter();
            }


        }


        /// <summary>
        /// The ServerStateNode_MicroscopeLightSource class.
        /// </summary>
        public class ServerStateNode_MicroscopeLightSource : ServerStateNode
        {
            /// <summary>
            /// Index of the microscope-light-source
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Index;

            /// <summary>
            /// Name of the microscope-light-source
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<string> Name;

            /// <summary>
            /// Type of the microscope-light-source
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> Type;

            /// <summary>
            /// RangeMin of the microscope-light-source
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RangeMin;

            /// <summary>
            /// RangeMax of the microscope-light-source
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RangeMax;


            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "MicroscopeLightSource";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MicroscopeLightSource"/> class.
            /// </summary>
            public ServerStateNode_MicroscopeLightSource()
                : base(ServerStateNode_MicroscopeLightSource.StaticNodeName)
            {
                // A light source starts with index and type -1 and an intensity range of 0/0. Code
                // must not treat that range as a real limit.
                this.Index = CreateConnectedEntry<int>("Index", -1);
                this.Name = CreateConnectedEntry<string>("Name", "");
                this.Type = CreateConnectedEntry<int>("Type", -1);
                this.RangeMin = CreateConnectedEntry<int>("RangeMin", 0);
                this.RangeMax = CreateConnectedEntry<int>("RangeMax", 0);
            }
        }

        /// <summary>
        /// The ServerStateNode_MicroscopeLightSourceList class.
        /// </summary>
        public class ServerStateNode_MicroscopeLightSourceList : ServerStateNode
        {


            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "MicroscopeLightSourceList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MicroscopeLightSourceList"/> class.
            /// </summary>
            public ServerStateNode_MicroscopeLightSourceList()
                : base(ServerStateNode_MicroscopeLightSourceList.StaticNodeName)
            {
                // Light-source entries are built only through the factory below, under this
                // registered name.
                CreateDynamicChildrenConnection(ServerStateNode_MicroscopeLightSource.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new ServerStateNode_MicroscopeLightSource();
            }


        }

        /// <summary>
        /// The ServerStateNode_FRET_SE class.
        /// </summary>
        public class ServerStateNode_FRET_SE : ServerStateNode
        {
            /// <summary>
            /// CurrentFRET_SE_Step
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> CurrentFRET_SE_Step;

            /// <summary>
            /// CurrentCorrectionImageType
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> CurrentCorrectionImageType;

            /// <summary>
            /// State if advanced mode setup is available
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepDonor;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepFRET;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepDonorFRET;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepSearchPos;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepAcceptor;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepCorrection;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepCorrectionFactors;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepAcquire;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoStepEvaluation;
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRET_SE;

            /// <summary>
            /// If wizard in advanced mode gets in setup, whole experiment can be done
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<bool> IsWholeSequenceInSetup;

            /// <summary>
            /// List of FRET_SE step ids the are enabled
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> AvailableStepsList;


            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "FRET_SE";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_FRET_SE"/> class.
            /// </summary>
            public ServerStateNode_FRET_SE()
                : base(ServerStateNode_FRET_SE.StaticNodeName)
            {

                // Step 0 is the value held before the wizard reports a step.
                this.CurrentFRET_SE_Step = CreateConnectedEntry<int>("CurrentFRET_SE_Step", 0);
                this.CurrentCorrectionImageType = CreateConnectedEntry<int>("CurrentCorrectionImageType", 0);

                // Every step capability starts as false, so no wizard step is offered until the
                // server enables it.
                this.CanDoStepDonor = CreateConnectedEntry<bool>("CanDoStepDonor", false);
                this.CanDoStepFRET = CreateConnectedEntry<bool>("CanDoStepFRET", false);
                this.CanDoStepDonorFRET = CreateConnectedEntry<bool>("CanDoStepDonorFRET", false);
                this.CanDoStepSearchPos = CreateConnectedEntry<bool>("CanDoStepSearchPos", false);
                this.CanDoStepAcceptor = CreateConnectedEntry<bool>("CanDoStepAcceptor", false);
                this.CanDoStepCorrection = CreateConnectedEntry<bool>("CanDoStepCorrection", false);
                this.CanDoStepCorrectionFactors = CreateConnectedEntry<bool>("CanDoStepCorrectionFactors", false);
                this.CanDoStepAcquire = CreateConnectedEntry<bool>("CanDoStepAcquire", false);
                this.CanDoStepEvaluation = CreateConnectedEntry<bool>("CanDoStepEvaluation", false);
                this.CanDoFRET_SE = CreateConnectedEntry<bool>("CanDoFRET_SE", false);

                // This holds the IDs of the enabled steps and starts as an empty int array. The
                // CanDoStep flags and this list are separate entries that the server updates
                // independently.
                this.AvailableStepsList = CreateConnectedEntry<System.Array>("AvailableStepsList", System.Array.CreateInstance(typeof(int), 0));

                // This is the only writable flag in the node apart from
                // CurrentCorrectionImageType. The client may set it, while the server owns the
                // rest.
                this.IsWholeSequenceInSetup = CreateConnectedEntry<bool>("IsWholeSequenceInSetup", false);
            }
        }


        /// <summary>
        /// The ServerStateNode_MatrixScreener class.
        /// </summary>
        public class ServerStateNode_MatrixScreener : ServerStateNode
        {
            /// <summary>
            /// PositionList node for ExperimentRecovery
            /// </summary>
            public ServerStateNode_MatrixScreenerPositionList PositionList;

            /// <summary>
            /// Map before and new ID for ExperimentRecovery
            /// </summary>
            public ServerStateNode_MatrixScreenerLoadMapIDList LoadMapIDList;

            /// <summary>
            /// State if survey and matrix can be done
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoMatrixScreener;

            /// <summary>
            /// Current pattern id
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> PatternID;

            /// <summary>
            /// CurrentCollectionPatternID
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> CollectionPatternID;

            /// <summary>
            /// Current pause id
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> PauseID;

            /// <summary>
            /// Current wait time of the pause in s
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<double> PauseWaitTime;

            /// <summary>
            /// Current autofocus id
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> AFJobID;

            /// <summary>
            /// Current fokus map z use mode u = dyn/const/zrange/none
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> FokusMapZUseMode;

            /// <summary>
            /// Current high speed af job
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsAFJobHighSpeedAF;

            /// <summary>
            /// Current high speed af max focus range
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<double> MaxAFFocusRange;

            /// <summary>
            /// Minimal acquisition time of the pattern for one loop
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<double> MinimalPatternAcquisitionTimeForOneLoop;

            /// <summary>
            /// Current slide position
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> RunningSlidePos;

            /// <summary>
            /// Current Matrixscreener position in matrix x
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> RunningMatrixPosX;

            /// <summary>
            /// Current Matrixscreener position in matrix y
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> RunningMatrixPosY;

            /// <summary>
            /// Current Matrixscreener field in matrix x
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> RunningFieldPosX;

            /// <summary>
            /// Current Matrixscreener field in matrix y
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> RunningFieldPosY;

            /// <summary>
            /// Current loop
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RunningLoop;

            /// <summary>
            /// Current frames per loop or frames per hole
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> CompleteFrameCount;

            /// <summary>
            /// Current level of cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RunningCAMLevel;

            /// <summary>
            /// Current loop of the first level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RunningFirstLevelCAM_Loop;

            /// <summary>
            /// Number of loops of the first level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> FirstLevelCAM_LoopCount;

            /// <summary>
            /// Absolute count of elements of the first level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> FirstLevelCAM_ElementCount;

            /// <summary>
            /// Running index of elements of the first level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> FirstLevelCAM_RunCount;

            /// <summary>
            /// Current loop of the second level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> RunningSecondLevelCAM_Loop;

            /// <summary>
            /// Running index of elements of the second level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> SecondLevelCAM_RunCount;

            /// <summary>
            /// Number of loops of the second level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> SecondLevelCAM_LoopCount;

            /// <summary>
            /// Absolute count of elements of the second level of the cam sequence
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> SecondLevelCAM_ElementCount;

            /// <summary>
            /// Current cam command and job
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<string> RunningCAMJob;

            /// <summary>
            /// Current experiment pausing reason
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> ExperimentExecutionPausingReason;

            /// <summary>
            /// State if a FCS bleaching is running
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsFCSBleachingRunning;

            /// <summary>
            /// CurrentSelectedApplication state
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntry<int> CurrentSelectedApplication;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    return "MatrixScreener";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MatrixScreener"/> class.
            /// </summary>
            public ServerStateNode_MatrixScreener()
                : base(ServerStateNode_MatrixScreener.StaticNodeName)
            {
                // PositionList, referring to the position of the stage when the loop starts. It is checked,
                // if the stage is close to one of these positions and thus can continue the execution without moving.
                this.PositionList = new ServerStateNode_MatrixScreenerPositionList();
                // The child must be connected before the entries below are created. The recovery
                // position list is part of the node from construction on, so it is never null.
                this.CreateChildConnection(PositionList);
                // LoadMapIDList holds informatin about any pattern that will be called after recovery,
                // if a recovery had occured.
                this.LoadMapIDList = new ServerStateNode_MatrixScreenerLoadMapIDList();
                // The map-ID list is connected in the same way. Its block-ID pairs arrive as
                // dynamic children.
                this.CreateChildConnection(LoadMapIDList);

                this.CanDoMatrixScreener = CreateConnectedEntry<bool>("CanDoMatrixScreener", false);

                // IDs start at 0, which stands for "no pattern, pause or AF job active" until the
                // server assigns one.
                this.PatternID = CreateConnectedEntry<uint>("PatternID", (uint)0);
                this.PauseID = CreateConnectedEntry<uint>("PauseID", (uint)0);
                // PauseWaitTime is in seconds, according to its field summary.
                this.PauseWaitTime = CreateConnectedEntry<double>("PauseWaitTime", (double)0);
                this.AFJobID = CreateConnectedEntry<uint>("AFJobID", (uint)0);
                // The z use mode starts at 0. The field summary lists the dyn/const/zrange/none
                // choices, but the mapping of numbers to those choices is not defined here.
                this.FokusMapZUseMode = CreateConnectedEntry<int>("FokusMapZUseMode", 0);
                this.IsAFJobHighSpeedAF = CreateConnectedEntry<bool>("IsAFJobHighSpeedAF", false);
				// The value is in metres, matching the other focus distances here. Writing 50
				// instead of 0.00005 would mean fifty metres.
				this.MaxAFFocusRange = CreateConnectedEntry<double>("MaxAFFocusRange", (double)0.00005); // 50 µm
                this.MinimalPatternAcquisitionTimeForOneLoop = CreateConnectedEntry<double>("MinimalPatternAcquisitionTimeForOneLoop", (double)0);

                this.CollectionPatternID = CreateConnectedEntry<uint>("CollectionPatternID", (uint)0);

                this.RunningSlidePos = CreateConnectedEntry<uint>("RunningSlidePos", (uint)0);
                this.RunningMatrixPosX = CreateConnectedEntry<uint>("RunningMatrixPosX", (uint)0);
                this.RunningMatrixPosY = CreateConnectedEntry<uint>("RunningMatrixPosY", (uint)0);
                this.RunningFieldPosX = CreateConnectedEntry<uint>("RunningFieldPosX", (uint)0);
                this.RunningFieldPosY = CreateConnectedEntry<uint>("RunningFieldPosY", (uint)0);
                // All run counters start at 0 before a run begins, so a value of 0 does not by
                // itself mean that the first loop is under way.
                this.RunningLoop = CreateConnectedEntry<int>("RunningLoop", 0);
                this.CompleteFrameCount = CreateConnectedEntry<int>("CompleteFrameCount", 0);
                this.RunningCAMLevel = CreateConnectedEntry<int>("RunningCAMLevel", 0);
                this.RunningFirstLevelCAM_Loop = CreateConnectedEntry<int>("RunningFirstLevelCAM_Loop", 0);
                this.FirstLevelCAM_LoopCount = CreateConnectedEntry<int>("FirstLevelCAM_LoopCount", 0);
                this.FirstLevelCAM_ElementCount = CreateConnectedEntry<int>("FirstLevelCAM_ElementCount", 0);
                this.FirstLevelCAM_RunCount = CreateConnectedEntry<int>("FirstLevelCAM_RunCount", 0);

                this.RunningSecondLevelCAM_Loop = CreateConnectedEntry<int>("RunningSecondLevelCAM_Loop", 0);
                this.SecondLevelCAM_LoopCount = CreateConnectedEntry<int>("SecondLevelCAM_LoopCount", 0);
                this.SecondLevelCAM_ElementCount = CreateConnectedEntry<int>("SecondLevelCAM_ElementCount", 0);
                this.SecondLevelCAM_RunCount = CreateConnectedEntry<int>("SecondLevelCAM_RunCount", 0);
                // No CAM job is running until the server sends the job text, so this starts as an
                // empty string.
                this.RunningCAMJob = CreateConnectedEntry<string>("RunningCAMJob", "");
                this.ExperimentExecutionPausingReason = CreateConnectedEntry<int>("ExperimentExecutionPausingReason", 0);

                this.IsFCSBleachingRunning = CreateConnectedEntry<bool>("IsFCSBleachingRunning", false);
                // -1 means that no application is selected. This is the only entry in the node
                // that the client may write.
                this.CurrentSelectedApplication = CreateConnectedEntry<int>("CurrentSelectedApplication", -1);

            }


        }

        /// <summary>
        /// The ServerStateNode_MatrixScreenerPositionList class.
        /// </summary>
        public class ServerStateNode_MatrixScreenerPositionList : ServerStateNode
        {
            /// <summary>
            /// The update flag.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> UpdateFlag;

            /// <summary>
            /// Last used z use mode of the focus map creation
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<int> LastUsedFocusMapCreationZUseMode;

            /// <summary>
            /// Last Used Z-Positions
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> ZPositionsList;

            /// <summary>
            /// Last Used MatrixPosXList-Positions
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> MatrixPosXList;

            /// <summary>
            /// Last Used MatrixPosYList-Positions
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> MatrixPosYList;

            /// <summary>
            /// Last Used FieldPosXList-Positions
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> FieldPosXList;

            /// <summary>
            /// Last Used FieldPosYList-Positions
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> FieldPosYList;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    // The node name uses an underscore ("MatrixScreener_PositionList") that the
                    // class name lacks. The server matches on this string, not on the class name.
                    return "MatrixScreener_PositionList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MatrixScreenerPositionList"/> class.
            /// </summary>
            public ServerStateNode_MatrixScreenerPositionList()
                : base(StaticNodeName)
            {
                // The update flag is a uint counter or marker from the server. Consumers may watch
                // it to learn that the lists below changed as a set.
                this.UpdateFlag = CreateConnectedEntry<uint>("UpdateFlag", 0);
                this.LastUsedFocusMapCreationZUseMode = CreateConnectedEntry<int>("LastUsedFocusMapCreationZUseMode", 0);

                // The z positions are doubles, while the matrix and field lists are ints. The
                // lists are parallel, so element i of each describes the same recorded position.
                this.ZPositionsList = CreateConnectedEntry<System.Array>("ZPositionsList", System.Array.CreateInstance(typeof(double), 0));
                // All position lists start empty (length zero). They should be read only after
                // UpdateFlag has changed, so that no partially filled set is read.
                this.MatrixPosXList = CreateConnectedEntry<System.Array>("MatrixPosXList", System.Array.CreateInstance(typeof(int), 0));
                this.MatrixPosYList = CreateConnectedEntry<System.Array>("MatrixPosYList", System.Array.CreateInstance(typeof(int), 0));
                this.FieldPosXList = CreateConnectedEntry<System.Array>("FieldPosXList", System.Array.CreateInstance(typeof(int), 0));
                this.FieldPosYList = CreateConnectedEntry<System.Array>("FieldPosYList", System.Array.CreateInstance(typeof(int), 0));
            }
        }

        /// <summary>
        /// The ServerStateNode_MatrixScreener_LoadPatternIDMapInfo class.
        /// </summary>
        public class ServerStateNode_MatrixScreener_LoadPatternIDMapInfo : ServerStateNode
        {
            /// <summary>
            /// The old ID. Corresponds to the last block id of the matriceblock execution.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> OldBlockID;

            /// <summary>
            /// The new ID. Corresponds to the block id that is loaded during executing the pause block while recovering.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> NewBlockID;

            /// <summary>
            /// The new name. Corresponds to the block name that is loaded during executing the pause block while recovering.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<string> NewBlockName;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    // The server name "MatrixScreener_IDMapInfo" differs from the class name and
                    // must stay exactly as it is for the link to the server to hold.
                    return "MatrixScreener_IDMapInfo";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MatrixScreener_LoadPatternIDMapInfo"/> class.
            /// </summary>
            public ServerStateNode_MatrixScreener_LoadPatternIDMapInfo()
                : base(StaticNodeName)
            {
                // Both block IDs start at 0, so a pair with both IDs at 0 has not been filled by
                // the server.
                this.OldBlockID = CreateConnectedEntry<uint>("OldBlockID", 0);
                this.NewBlockID = CreateConnectedEntry<uint>("NewBlockID", 0);
                this.NewBlockName = CreateConnectedEntry<string>("NewBlockName", "");
            }
        }

        /// <summary>
        /// The ServerStateNode_MatrixScreenerLoadMapIDList class.
        /// </summary>
        public class ServerStateNode_MatrixScreenerLoadMapIDList : ServerStateNode
        {
            /// <summary>
            /// The update flag.
            /// </summary>
            public global::SoftwarePatterns.ITSubjectEntryReadOnly<uint> UpdateFlag;

            /// <summary>
            /// Gets the name of the static node.
            /// </summary>
            /// <value>
            /// The name of the static node.
            /// </value>
            public static string StaticNodeName
            {
                get
                {
                    // This string is the server node name. The class is named LoadMapIDList, but
                    // only this value is used for matching.
                    return "MatrixScreener_MapIDList";
                }
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="ServerStateNode_MatrixScreenerLoadMapIDList"/> class.
            /// </summary>
            public ServerStateNode_MatrixScreenerLoadMapIDList()
                : base(StaticNodeName)
            {
                // The update flag is created before the dynamic child registration, so it exists
                // even while the map list has no entries.
                this.UpdateFlag = CreateConnectedEntry<uint>("UpdateFlag", 0);
                // Each recovery mapping arrives as a child of this type, built by
                // CreateDynamicChildNode below.
                CreateDynamicChildrenConnection(ServerStateNode_MatrixScreener_LoadPatternIDMapInfo.StaticNodeName);
            }

            /// <summary>
            /// Creates the dynamic child node.
            /// </summary>
            public override ServerStateNode CreateDynamicChildNode()
            {
                return new ServerStateNode_MatrixScreener_LoadPatternIDMapInfo();
            }
        }
    }
