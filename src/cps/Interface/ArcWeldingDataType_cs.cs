/*
 * Wraps a pointer to a native arc-welding object and defines the value types and command objects
 * used to describe arc welding jobs. The wrapper owns the native object: Dispose destroys it once
 * through Module1.destroyArcWelding and then clears the pointer, so later calls do nothing. Each
 * parameter struct has a static CreateDefault that fills in usable starting values, because a
 * plain `new` leaves numbers at zero and strings and arrays null. Composite structs build their
 * nested parts by calling the nested types' own CreateDefault. The command classes carry targets
 * and the names of stored parameter sets, and their setters always report error code 0 without
 * checking the input.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace quavevel
{
    namespace clr
    {
        public partial class ArcWelding : System.IDisposable
        {
            /// <summary>
            /// Address of the native object this wrapper owns. The constructor sets it and
            /// DestroyNative clears it to null, so null means the native side is already gone.
            /// </summary>
            private unsafe quavevel.ArcWelding* _arcwelding;

            /// <summary>
            /// Stores the pointer as given, with no null check. From here on, disposing this
            /// wrapper destroys the native object, so the caller must not destroy it again.
            /// </summary>
            public unsafe ArcWelding(quavevel.ArcWelding* arcwelding)
            {
                _arcwelding = arcwelding;
            }

            /// <summary>
            /// Native cleanup runs only when disposing is true. Passing false does nothing here, so
            /// a call with false leaves the native object alive. The bool is marshalled as a single
            /// byte.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    DestroyNative();
                }
            }
            public void Dispose()
            {
                // Releases the native object before finalization is suppressed. If the order were
                // reversed and the release threw, the object would already be marked as needing no
                // finalization.
                Dispose(true);
                GC.SuppressFinalize(this);
                // Keeps this wrapper reachable until the native release above has finished, so it
                // cannot be collected while its pointer is still in use.
                GC.KeepAlive(this);
            }

            private unsafe void DestroyNative()
            {
                // This null check makes a second Dispose harmless, because the pointer was cleared
                // on the first one.
                if (_arcwelding != null)
                {
                    Module1.destroyArcWelding(_arcwelding);
                    // Clearing the pointer right after destroying it is what prevents a double
                    // destroy on any later call.
                    _arcwelding = null;
                }
            }

            /// <summary>
            /// Settings for retrying a failed arc start. The field comments give each field's
            /// meaning, and the times are plain integers whose unit is set by whatever consumes
            /// them.
            /// </summary>
            public struct ReArcOnParam
            {
                public bool enable;   ///< 是否重起弧
                public int retry_time;    ///< 重试弧次数
                public int wire_retract_delay_time;    ///< 送丝延时时间, 最大值10
                public int wire_retract_time;    ///< 退丝时间, 最大值10
                public double current_step;  ///< 起弧电流增量
                public double voltage_step;  ///< 起弧电压增量

                /// <summary>
                /// `new ReArcOnParam()` would leave retry_time at 0. This factory gives retry_time
                /// 3 with re-arcing turned off, so the values are already sensible if a caller
                /// later sets enable to true.
                /// </summary>
                public static ReArcOnParam CreateDefault()
                {
                    ReArcOnParam data_inst = new ReArcOnParam();
                    data_inst.enable = false;
                    data_inst.retry_time = 3;
                    data_inst.wire_retract_delay_time = 50;
                    data_inst.wire_retract_time = 200;
                    // 0f is a float literal that widens to the double 0.0 without any change in
                    // value, as do the other f-suffixed literals in this file.
                    data_inst.current_step = 0f;
                    data_inst.voltage_step = 0f;
                    return data_inst;
                }
            }

            /// <summary>
            /// Parameters for scratch arc starting. Default: disabled, distance 20, back speed 50,
            /// step 5.
            /// </summary>
            public struct ScratchArconParam
            {
                public bool enable;         ///< 是否寻弧
                public int distance;        ///< 退回距离
                public int back_speed;      ///< 退回速度
                public int step;            ///< 前后运动步长

                public static ScratchArconParam CreateDefault()
                {
                    ScratchArconParam data_inst = new ScratchArconParam();
                    data_inst.enable = false;
                    data_inst.distance = 20;
                    data_inst.back_speed = 50;
                    data_inst.step = 5;
                    return data_inst;
                }
            }

            /// <summary>
            /// Full parameter set for the arc-start phase. mode, current_mode and voltage_mode are
            /// free strings whose accepted values appear only in the field comments, so a
            /// misspelled value is not caught here.
            /// </summary>
            public struct ArcOnData
            {
                public string name;    ///< 起弧引熔阶段参数数据名称
                public string annotation;    ///< 起弧引熔阶段参数数据注释
                public string mode; ///< 起弧模式, flat_characteristic: 平特性, drooping_characteristic : 降特性
                public string current_mode;    ///< 起弧电流模式, "current" : 输出, "feedback":反馈
                public string voltage_mode;    ///< 起弧电压模式, "unified" : 电压调节模式一, "crater" : 电压调节模式二, "crater2" : 电压调节模式三   
                public double current;        ///< 电流
                public double voltage;        ///< 电压
                public int hold_time;         ///< 焊枪保持时间
                public int detect_time;       ///< 起弧延时探测时间
                public int confirm_time;      ///< 起弧确认时间
                public int preflow_time;      ///< 提前供气时间
                public int prearc_time;       ///< 提前起弧时间
                public double slow_wire_feed_speed;   ///< 提前慢送丝速度
                public int pre_wirefeed_time; ///< 提前快送丝时间
                public int ramp_time; ///< 起弧增加时间
                /// <summary>
                /// Nested structs are value fields. Assigning an ArcOnData copies re_arcon and
                /// scratch_arcon, so editing the copy does not change the original.
                /// </summary>
                public ReArcOnParam re_arcon; ///< 重起弧参数
                public ScratchArconParam scratch_arcon; ///< 寻弧参数

                /// <summary>
                /// Default: flat characteristic, output current mode, the "unified" voltage mode,
                /// zero current and voltage, and 200 for most timing fields. detect_time is the
                /// exception at 2000.
                /// </summary>
                public static ArcOnData CreateDefault()
                {
                    ArcOnData data_inst = new ArcOnData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.mode = "flat_characteristic";
                    data_inst.current_mode = "current";
                    data_inst.voltage_mode = "unified";
                    data_inst.current = 0f;
                    data_inst.voltage = 0f;
                    data_inst.hold_time = 200;
                    data_inst.detect_time = 2000;
                    data_inst.confirm_time = 200;
                    data_inst.preflow_time = 200;
                    data_inst.prearc_time = 200;
                    // The only non-integer default in this struct: a slow wire feed speed of 1.0.
                    data_inst.slow_wire_feed_speed = 1f;
                    data_inst.pre_wirefeed_time = 200;
                    data_inst.ramp_time = 200;
                    
                    // Without this call re_arcon would be all zeros, so retry_time would be 0 and
                    // not the default 3. The same applies to scratch_arcon below.
                    data_inst.re_arcon = ReArcOnParam.CreateDefault();

                    data_inst.scratch_arcon = ScratchArconParam.CreateDefault();

                    return data_inst;
                }
            }

            /// <summary>
            /// Decides what happens when the arc breaks during welding. arc_break_option is a
            /// string key, and the field comment lists its accepted values.
            /// </summary>
            public struct ArcBreakParam
            {
                public int detect_time;   ///< 断弧检测确认时间
                public string arc_break_option;   ///< 断弧后选项, "stop" : 停止, "stop_and_alarm" : 停止并报警, "auto_reweld": 自动重焊
                public int restart_back_distance; ///< 断弧重焊回退距离 

                /// <summary>
                /// Default: 100 for detect time, stop and raise an alarm, and back off 10 before an
                /// automatic re-weld.
                /// </summary>
                public static ArcBreakParam CreateDefault()
                {
                    ArcBreakParam data_inst = new ArcBreakParam();
                    data_inst.detect_time = 100;
                    data_inst.arc_break_option = "stop_and_alarm";
                    data_inst.restart_back_distance = 10;
                    return data_inst;
                }
            }

            /// <summary>
            /// Parameters for the main welding phase. It shares its mode string keys with ArcOnData
            /// and adds weld_speed and an arc-break setting.
            /// </summary>
            public struct ArcData
            {
                public string name;  ///< 焊接过程阶段参数数据名称
                public string annotation;    ///< 焊接过程阶段参数数据注释
                public string mode; ///< 焊接模式, flat_characteristic: 平特性, drooping_characteristic : 降特性
                public string current_mode;    ///< 起弧电流模式, "current" : 输出, "feedback":反馈
                public string voltage_mode;    ///< 起弧电压模式, "unified" : 电压调节模式一, "crater" : 电压调节模式二, "crater2" : 电压调节模式三 
                public double current;   ///< 电流
                public double voltage;   ///< 电压
                public double weld_speed;///< 焊接速度 
                public int ramp_time; ///< 起弧增加时间
                public ArcBreakParam arc_break_param; ///< 断弧侦测参数

                /// <summary>
                /// Default weld_speed is 10 and ramp_time is 200. Current and voltage stay at zero,
                /// so a caller must set real values before this data is of use.
                /// </summary>
                public static ArcData CreateDefault()
                {
                    ArcData data_inst = new ArcData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.mode = "flat_characteristic";
                    data_inst.current_mode = "current";
                    data_inst.voltage_mode = "unified";
                    data_inst.current = 0f;
                    data_inst.voltage = 0f;
                    data_inst.weld_speed = 10;
                    data_inst.ramp_time = 200;

				    // Fills the nested arc-break settings with their own defaults, not zeros, so
				    // arc_break_option is a real key and not null.
				    data_inst.arc_break_param = ArcBreakParam.CreateDefault();

                    return data_inst;
                }
            }

            /// <summary>
            /// Anti wire-stick step applied at arc end. Default: disabled, with 30 current, 10
            /// voltage and 500 time ready for when it is turned on.
            /// </summary>
            public struct AntiWireStickParam
            {
                public bool enable;       ///< 是否启用防粘丝功能
                public double current;    ///< 防粘丝电流
                public double voltage;    ///< 防粘丝电压
                public int time;          ///< 防粘丝时长

                public static AntiWireStickParam CreateDefault()
                {
                    AntiWireStickParam data_inst = new AntiWireStickParam();
                    data_inst.enable = false;
                    data_inst.current = 30;
                    data_inst.voltage = 10;
                    data_inst.time = 500;
                    return data_inst;
                }
            }

            /// <summary>
            /// Parameters for the arc-end phase. Its mode keys match ArcOnData, and it adds gas-off
            /// delay, wire retract and wire-stick detection timing.
            /// </summary>
            public struct ArcOffData
            {
                public string name;   ///< 收弧阶段参数数据名称
                public string annotation;    ///< 收弧阶段参数数据注释
                public string mode; ///< 起弧模式, flat_characteristic: 平特性, drooping_characteristic : 降特性
                public string current_mode;    ///< 起弧电流模式, "current" : 输出, "feedback":反馈
                public string voltage_mode;    ///< 起弧电压模式, "unified" : 电压调节模式一, "crater" : 电压调节模式二, "crater2" : 电压调节模式三
                public double current;    ///< 电流
                public double voltage;    ///< 电压
                public int hold_time;     ///< 焊枪保持时间
                public int delay_gasoff_time; ///< 延时熄弧时间
                public int detect_time;   ///< 熄弧延迟探测时间
                public int retract_time;  ///< 退丝时间
                public int wire_stick_detection_time;    ///< 熄弧延迟探测
                public AntiWireStickParam anti_wire_stick_param;  ///< 防止粘丝功能

                /// <summary>
                /// Default: 500 hold, 200 gas-off delay, 5000 detect, 100 retract and 500
                /// wire-stick detection. Current and voltage are left at zero.
                /// </summary>
                public static ArcOffData CreateDefault()
                {
                    ArcOffData data_inst = new ArcOffData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.mode = "flat_characteristic";
                    data_inst.current_mode = "current";
                    data_inst.voltage_mode = "unified";
                    data_inst.current = 0f;
                    data_inst.voltage = 0f;
                    data_inst.hold_time = 500;
                    data_inst.delay_gasoff_time = 200;
                    data_inst.detect_time = 5000;
                    data_inst.retract_time = 100;
                    data_inst.wire_stick_detection_time = 500;

                    // Without this call the nested anti-stick parameters would hold zero current,
                    // voltage and time, not the defaults above.
                    data_inst.anti_wire_stick_param = AntiWireStickParam.CreateDefault();

                    return data_inst;
                }
            }

            /// <summary>
            /// Weave amplitude on each side of the path. The default is 0.1 on both sides, so the
            /// weave is symmetric.
            /// </summary>
            public struct Amplitude
            {
                public double left;   ///< 摆幅左值
                public double right;  ///< 摆幅右值

                public static Amplitude CreateDefault()
                {
                    Amplitude data_inst = new Amplitude();
                    data_inst.left = 0.1;
                    data_inst.right = 0.1;
                    return data_inst;
                }
            }

            /// <summary>
            /// Left and right elevation angles in radians. Default zero on both sides, the same as
            /// a zero-initialized struct, but set explicitly.
            /// </summary>
            public struct ElevationAngle
            {
                public double left;   ///< 左侧仰角倾角(弧度制)
                public double right;  ///< 右侧仰角倾角(弧度制)

                public static ElevationAngle CreateDefault()
                {
                    ElevationAngle data_inst = new ElevationAngle();
                    data_inst.left = 0;
                    data_inst.right = 0;
                    return data_inst;
                }
            }

            /// <summary>
            /// Weave pattern settings. Copying this struct copies the dwell_time array reference
            /// and not the array, so two copies share the same three dwell values.
            /// </summary>
            public struct WeaveData
            {
                public string name;   ///< 摆弧数据名称
                public string annotation; ///< 摆弧注释
                public string weaving_reference;  ///< "curve_start_point": 曲线起点, "cycle" : 摆弧周期
                public string pattern;    ///< 摆弧模式, "triangular" : 三角波摆弧, "circular" : 圆形波摆弧, "swing" : 挥舞式摆弧
                /// <summary>
                /// How this value is read depends on pattern. With the default "triangular"
                /// pattern, 0.1 is read as a period in seconds, which is ten cycles per second.
                /// </summary>
                public double weave_length_frequency;  ///< 摆弧周期, 当摆弧模式为三角波摆弧或挥舞式摆弧时, 该参数表示周期，单位为秒; 当摆弧模式为圆形波摆弧时, 该参数表示频率，单位为Hz.
                public Amplitude amplitude;   ///< 摆幅参数
                public string dwell_type; ///< 停留类型，"no_pause": 无停留, "robot_handed_shake" : 停留和机器人运动手摇的组合，
                                          //"robot_shake_handed" : 机器人运动停留和手摇的组合，"robot_stay" : 机器人运动和停留的组合
                public int[] dwell_time;   ///< dwell_time[0]: 摆弧左侧停留时间,dwell_time[1]: 摆弧中间停留时间,dwell_time[2]: 摆弧右侧停留时间
                public double radius; ///< 圆形摆弧半径
                public bool phase_invert; ///< 圆弧倒相
                public string elevation_type; ///< 仰角类型,  "v_pattern" : 左右应航, "above_right" : 右仰, "above_left" : 左仰 
                public ElevationAngle elevation_angle;
                public double inclination_angle;  ///< 倾角变化频率(弧度制) 当摆弧模式为"swing"，需要配置该属性作为手摇摆弧的倾角变化频率
                public double acc;            ///< 加速度 若该属性有值，则以设置的加速度进行摆弧运动，否则不进行加减速控制
                public double jerk;           ///< 加加速度 若该属性有值，则开启加加速度控制，否则不开启

                public static WeaveData CreateDefault()
                {
                    WeaveData data_inst = new WeaveData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.weaving_reference = "cycle";
                    data_inst.pattern = "triangular";
                    // Paired with the default triangular pattern below, so 0.1 is taken as a
                    // period and not as a frequency.
                    data_inst.weave_length_frequency = 0.1;

                    data_inst.amplitude = Amplitude.CreateDefault();

                    data_inst.dwell_type = "robot_stay";
                    // A new three-element array on every call, so separate defaults never share
                    // storage. Index 0 is left dwell, 1 is middle and 2 is right.
                    data_inst.dwell_time = new int[3] {0, 0, 0};
                    // radius is read as the circle radius of the circular pattern. With the
                    // triangular default it has no effect, but it is given a nonzero value in case
                    // the pattern is switched.
                    data_inst.radius = 0.1;
                    data_inst.phase_invert = false;
                    data_inst.elevation_type = "v_pattern";

                    data_inst.elevation_angle = ElevationAngle.CreateDefault();

                    data_inst.inclination_angle = 0f;
                    // The field comments say acceleration and jerk control apply only when these
                    // hold values. The defaults 0.5 and 5 are nonzero, so both controls are active
                    // from the start.
                    data_inst.acc = 0.5f;
                    data_inst.jerk = 5f;
                    return data_inst;
                }
            }
            /// <summary>
            /// Adaptive weave control driven by groove width. Default: off, with a standard width
            /// of 4, ratio 4, maximum width 6, maximum electrical value 300 and maximum speed 8.
            /// </summary>
            public struct WeaveAdaptiveData
            {
                public bool isAdaptive;    ///< 是否打开摆弧自适应控制功能
                public double groove_width_standard; ///< 标准坡口宽度
                public double groove_width_ratio;  ///< 坡口宽度系数
                public double max_groove_width;    ///< 最大坡口宽度
                public double max_electric;        ///< 最大电压/电流
                public double max_speed;           ///< 最大速度

                public static WeaveAdaptiveData CreateDefault()
                {
                    WeaveAdaptiveData data_inst = new WeaveAdaptiveData();
                    data_inst.isAdaptive = false;
                    data_inst.groove_width_standard = 4;
                    data_inst.groove_width_ratio = 4;
                    data_inst.max_groove_width = 6;
                    data_inst.max_electric = 300;
                    data_inst.max_speed = 8;
                    return data_inst;
                }
            }

            /// <summary>
            /// Segmented (skip) welding: weld a distance, then travel a distance without welding.
            /// Both distances are documented as positive values.
            /// </summary>
            public struct SegData
            {
                public string name;   ///< 分段焊接数据名称
                public string annotation; ///< 分段焊接数据注释
                public string seg_type;   ///< 分段焊接热输入类型， "normal" : 正常热输入, "low" : 低热输入, "high" : 高热输入
                public string non_welded_speed;   ///< 焊枪速度
                public double welded_distance;    ///< 焊接的距离，参数为正值
                public double non_welded_distance;    ///< 非焊接的距离，参数为正值

				public static SegData CreateDefault()
                {
                    SegData data_inst = new SegData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.seg_type = "normal";
                    // non_welded_speed is a string that names speed data, not a number, so it is
                    // passed as a key and not converted.
                    data_inst.non_welded_speed = "v5";
                    data_inst.welded_distance = 0.1;
                    data_inst.non_welded_distance = 0.1;
                    return data_inst;
                }
            }

            /// <summary>
            /// Offset (layer) settings for multi-pass welding. The int fields are small codes whose
            /// meanings appear in the field comments, and the six arrays each hold three
            /// coordinates.
            /// </summary>
            public struct LayerData
            {
                public string name;  ///< 偏摆数据名称
                public string annotation;    ///< 偏摆数据注释
                public double start_offset;  ///< 设置起点偏摆后的偏移量
                public double end_offset;    ///< 设置终点偏摆后的偏移量
                public double y_offset;      ///< 设置偏摆后位置的Y偏移量
                public double z_offset;      ///< 设置偏摆后位置的Z偏移量
                public double travel_angle;  ///< 操作角：在工件表面YOZ平面（工件坐标系），有从动向移动时为正
                public double tilt_angle;    ///< 倾角：在工件表面XOZ平面（工件坐标系），有从左向右移动时为正为正
                public int z_axis_fixed_type;    ///< Z轴固定类型：0：不变，1：固定到世界坐标系，2：固定到工具坐标系
                public int point_num;    ///< 补偿点数量，可选，当取值为
                                         ///0，自定义基准坐标1，工件点（需至少先记录一个工件点）2，自定义补偿坐标
                                         ///3(工件点+自定义补偿坐标)
                public int axis_type;     ///< 补偿坐标系类型：0：世界坐标系，1：工具坐标系，2：工件坐标系
                public int aux_type;      ///< 补偿点类型：0：不变，1：补偿工件点（补偿效果为让Y/Z的补偿方向固定指向实际补偿点），2：一直朝向某个点，3：不变（补偿完保持补偿完的Y/Z作为为Y/Z的补偿方向）
                public int offset_coord_system; ///< 工件的偏移坐标系 0：世界坐标系，1：工具坐标系，2：工件坐标系 3:工件坐标系转世界坐标系
                public double[] custom_point_1;    ///< 自定义补偿坐标点1
                public double[] custom_point_2;    ///< 自定义补偿坐标点2
                public double[] custom_point_3;    ///< 自定义补偿坐标点3
                public double[] aux_point_1;    ///< 自定义补偿坐标点1
                public double[] aux_point_2;    ///< 自定义补偿坐标点2
                public double[] aux_point_3;    ///< 自定义补偿坐标点3
                public int check_aux_point_count_1; ///< 检查自定义补偿坐标点1是否全部为0，0：不是，1：是
                public int check_aux_point_count_2; ///< 检查自定义补偿坐标点2是否全部为0，0：不是，1：是
                public int check_aux_point_count_3; ///< 检查自定义补偿坐标点3是否全部为0，0：不是，1：是

                /// <summary>
                /// Every offset, angle and code is zero. Each array is a new three-element array of
                /// zeros, so no two defaults share point storage.
                /// </summary>
                public static LayerData CreateDefault()
                {
                    LayerData data_inst = new LayerData();
                    data_inst.name = "default";
                    data_inst.annotation = "";
                    data_inst.start_offset = 0;
                    data_inst.end_offset = 0; 
                    data_inst.y_offset = 0;
                    data_inst.z_offset = 0;
                    data_inst.travel_angle = 0;
                    data_inst.tilt_angle = 0;
                    data_inst.z_axis_fixed_type = 0;
                    data_inst.point_num = 0;
                    data_inst.axis_type = 0;
                    data_inst.aux_type = 0;
                    data_inst.offset_coord_system = 0;
                    data_inst.custom_point_1 = new double[3] {0,0,0};
                    data_inst.custom_point_2 = new double[3] {0,0,0};
                    data_inst.custom_point_3 = new double[3] {0,0,0};
                    data_inst.aux_point_1 = new double[3] {0,0,0};
                    data_inst.aux_point_2 = new double[3] {0,0,0};
                    data_inst.aux_point_3 = new double[3] {0,0,0};
                    // Flags are 0 or 1. They are stored independently of the arrays, so nothing
                    // here keeps them in step with the point values.
                    data_inst.check_aux_point_count_1 = 0;
                    data_inst.check_aux_point_count_2 = 0;
                    data_inst.check_aux_point_count_3 = 0;
                    return data_inst;
                }
            }
            
            /// <summary>
            /// Laser seam tracking settings. Default: job 0, lateral and vertical compensation both
            /// off, and a maximum blind length of 10.
            /// </summary>
            public struct LaserTrackData
            {
                public string name;  ///< 激光跟踪参数数据名称
                public int job_number;    ///< 激光传感器作业号
                public bool y_comp;  ///< 启动左/右跟踪
                public bool z_comp;  ///< 启动上/下跟踪
                public double max_invalid_length;    ///< 最大盲区距离

                public static LaserTrackData CreateDefault()
                {
                    LaserTrackData data_inst = new LaserTrackData();
                    data_inst.name = "default";
                    data_inst.job_number = 0;
                    data_inst.y_comp = false;
                    data_inst.z_comp = false;
                    data_inst.max_invalid_length = 10;
                    return data_inst;
                }
            }

            /// <summary>
            /// Laser seam searching settings. search_type, search_mode and joint_type are string
            /// keys listed in the field comments.
            /// </summary>
            public struct LaserSearchData
            {
                public string name;   ///< 激光寻位参数数据名称
                public int job_number;    ///< 激光传感器作业号
                public string search_type;    ///< 寻位类型：点（point）、垂直于方向（vertical_to_dir)
                public string search_mode;    ///< 工作模式：连续（continuous）、断续（alternate）
                public double step_length;   ///< 步长
                public string joint_type;    ///< 接头形式：对接接头（sleeve_joint）、搭接接头（corner_joint）、X形接头（x_joint）、I形接头（i_joint）

                /// <summary>
                /// Default: point search, continuous mode, step length 2 and corner joint type.
                /// </summary>
                public static LaserSearchData CreateDefault()
                {
                    LaserSearchData data_inst = new LaserSearchData();
                    data_inst.name = "default";
                    data_inst.job_number = 0;
                    data_inst.search_type = "point";
                    data_inst.search_mode = "continuous";
                    data_inst.step_length = 2;
                    data_inst.joint_type = "corner_joint";
                    return data_inst;
                }
            }

            /// <summary>
            /// Describes one I/O signal. type is a code from 0 to 3 (DI, DO, AI, AO), and bias is
            /// an offset on that signal.
            /// </summary>
            public struct IOData
            {
                public string name;   ///< IO名称
                public int type;      ///< IO类型：0：DI，1：DO，2：AI，3：AO
                public int bias;      ///< IO偏置量
                public bool enable;   ///< IO分机使能

                public static IOData CreateDefault()
                {
                    IOData data_inst = new IOData();
                    // The name defaults to an empty string, not null, so code that reads it can
                    // use it without a null check.
                    data_inst.name = "";
                    data_inst.type = 0;
                    data_inst.bias = 0;
                    data_inst.enable = false;
                    return data_inst;
                }
            }

            /// <summary>
            /// Groups the 13 welder I/O signal settings, each of them an IOData value.
            /// </summary>
            public struct IOSetting
            {
                public IOData arc_on;              ///< 焊机起弧IO设置
                public IOData wire_feed;           ///< 焊机送丝IO设置
                public IOData wire_feed_back;      ///< 焊机反送丝IO设置
                public IOData gas_test;            ///< 焊机试气IO设置
                public IOData positioning_enable;  ///< 焊机变位机通讯使能IO设置
                public IOData arc_on_success;      ///< 焊机起弧成功反馈IO设置
                public IOData positioning_feedback;///< 焊机变位机反馈IO设置
                public IOData current_set;         ///< 经焊机控制器的模拟输出电流设置信号IO设置
                public IOData voltage_set;         ///< 经焊机控制器的模拟输出电压设置信号IO设置
                public IOData current_get;         ///< 经焊机控制器的模拟输入电流反馈信号IO设置
                public IOData voltage_get;         ///< 经焊机控制器的模拟输入电压反馈信号IO设置
                public IOData robot_ready;         ///< 焊机器人准备好IO设置
                public IOData error;               ///< 焊机出错IO设置

                /// <summary>
                /// Every signal gets IOData's default: empty name, type 0 and disabled. Without
                /// these calls each name would be null.
                /// </summary>
                public static IOSetting CreateDefault()
                {
                    IOSetting data_inst = new IOSetting();
                    data_inst.arc_on = IOData.CreateDefault();
                    data_inst.wire_feed = IOData.CreateDefault();
                    data_inst.wire_feed_back = IOData.CreateDefault();
                    data_inst.gas_test = IOData.CreateDefault();
                    data_inst.positioning_enable = IOData.CreateDefault();
                    data_inst.arc_on_success = IOData.CreateDefault();
                    data_inst.positioning_feedback = IOData.CreateDefault();
                    data_inst.current_set = IOData.CreateDefault();
                    data_inst.voltage_set = IOData.CreateDefault();
                    data_inst.current_get = IOData.CreateDefault();
                    data_inst.voltage_get = IOData.CreateDefault();
                    data_inst.robot_ready = IOData.CreateDefault();
                    data_inst.error = IOData.CreateDefault();
                    return data_inst;
                }
            }

            /// <summary>
            /// Characteristic curve that maps current to voltage. points holds (current, voltage)
            /// tuples, and slope and intercept sit beside them.
            /// </summary>
            public struct CharacteristicCurveData
            {
                public string name;   ///< 特性曲线名称
                public double intercept;  ///< 截距
                /// <summary>
                /// A reference-type list, so copies of this struct share the same point list, and
                /// adding to one adds to all of them.
                /// </summary>
                public List<Tuple<double, double>> points;   ///< 特性曲线点(电流:电压)
                public double slope;      ///< 斜率

                public static CharacteristicCurveData CreateDefault()
                {
                    CharacteristicCurveData data_inst = new CharacteristicCurveData();
                    data_inst.name = "default";
                    data_inst.intercept = 0;
                    // A new empty list, so points is never null in a default instance, and each
                    // default gets its own list.
                    data_inst.points = new List<Tuple<double, double>>();
                    data_inst.slope = 0;
                    return data_inst;
                }
            }

            /// <summary>
            /// Test-run settings. Default: test-run speed 200, wire feed speed 1 and gas test time
            /// 15.
            /// </summary>
            public struct ArcWeldRunningParam
            {
                public double test_run_speed;    ///< 试跑速度
                public double wire_feed_speed;   ///< 送丝速度
                public int gas_detect_time; ///< 试气时间

                public static ArcWeldRunningParam CreateDefault()
                {
                    ArcWeldRunningParam data_inst = new ArcWeldRunningParam();
                    data_inst.test_run_speed = 200.0f;
                    data_inst.wire_feed_speed = 1.0f;
                    data_inst.gas_detect_time = 15;
                    return data_inst;
                }
            }

            /// <summary>
            /// Snapshot of the welder's live state. state is a string key, and arc_welding is a
            /// three-way code: -1 extinguished, 0 starting, 1 arc established.
            /// </summary>
            public struct WelderStatus
            {
                public double current;    ///< 当前电流
                public double voltage;    ///< 当前电压
                public string state;      ///< 当前焊接状态：disabled: 非使能（不在焊接中）, finish: 焊接完成, drying: 干伸长, arced_finish：已起弧但未完成整条焊缝的焊接, None: 状态鉴别出错
                public int speed;   ///< 当前速度
                public ErrorCode running_error;   ///< 当前运行报错
                public string welding_name;       ///< 当前使用的焊缝名称
                public int arc_welding;     ///< 电弧状态：-1：电弧状态灭弧，0：电弧状态正在起弧，1：电弧状态起弧
                public double welding_distance;   ///< 当前焊接距离
                public int welding_path_num;      ///< 当前焊接道数
                public double welding_time;       ///< 焊接时间
                public double welding_wire_used;  ///< 焊丝长度
                public int welder_error_code;     ///< 焊机错误码
                public bool welder_ready;         ///< 焊机准备好

                public static WelderStatus CreateDefault()
                {
                    WelderStatus data_inst = new WelderStatus();
                    data_inst.current = 0;
                    data_inst.voltage = 0;
                    data_inst.state = "disabled";
                    data_inst.speed = 0;
                    // Starts with error code 0, meaning no error, so a fresh status reads as no
                    // fault.
                    data_inst.running_error = new ErrorCode(0, "操作成功完成");
                    data_inst.welding_name = "";
                    // -1 is the extinguished value, which matches the disabled state set above.
                    data_inst.arc_welding = -1; 
                    data_inst.welding_distance = 0; 
                    data_inst.welding_path_num = 0;
                    data_inst.welding_time = 0;
                    data_inst.welding_wire_used = 0;
                    data_inst.welder_error_code = 0;
                    data_inst.welder_ready = false;  
                    return data_inst;
                }
            }

            /// <summary>
            /// Welder identity and process settings. The default is all empty strings and zeros,
            /// and program_number 0 is not one of the codes listed in the field comment.
            /// </summary>
            public struct WelderSetting
            {
                public string mfr;              ///< 焊机厂家
                public string model;            ///< 焊机型号
                public string protocol;         ///< 通讯协议
                public int current_type;        ///< 电流类型：0：直流焊，1：脉冲焊，2：交流焊
                public string current_file;     ///< 电流文件名
                public string voltage_file;     ///< 电压文件名
                public double wire_diameter;    ///< 焊丝直径
                public string shielding_gas;    ///< 保护气体
                public int program_number;   ///< 程序号，打底焊：128，填丝焊：129，协调焊：133，加强焊：132，干伸长：130
                public int dry_extension;       ///< 干伸长

                public static WelderSetting CreateDefault()
                {
                    WelderSetting data_inst = new WelderSetting();
                    data_inst.mfr = "";
                    data_inst.model = "";
                    data_inst.protocol = "";
                    data_inst.current_type = 0;
                    data_inst.current_file = "";
                    data_inst.voltage_file = "";
                    data_inst.wire_diameter = 0;
                    data_inst.shielding_gas = "";
                    data_inst.program_number = 0;
                    data_inst.dry_extension = 0;
                    return data_inst;
                }
            }

            /// <summary>
            /// Hand-eye calibration result. xyz_abc is used for 3D solving, while rotMatrix and
            /// transVector are used for 2D solving.
            /// </summary>
            public struct HandeyeData
            {
                public string name;   ///< 标定名称
                public bool mode; ///< 标定模式, false : eye in hand, true:  eye to hand
                /// <summary>
                /// Six entries: x, y, z in metres and a, b, c in radians.
                /// </summary>
                public double[] xyz_abc;      ///< 3D 解算时使用, 6个分量分别为 { x, y, z, a, b, c},xyz的单位为m, abc的单位为rad
                /// <summary>
                /// Nine entries, stored row by row. Entry (row r, column c) is at index r*3+c, so
                /// row 1, column 2 is at index 5.
                /// </summary>
                public double[] rotMatrix;    ///< 2D 解算结果中的旋转矩阵. 按照行优先的方式赋值到数组中
                public double[] transVector;  ///< 2D 解算结果中的平移向量. 按照维度给变量赋值

                public static HandeyeData CreateDefault()
                {
                    HandeyeData data_inst = new HandeyeData();
                    data_inst.name = "";
                    data_inst.mode = false;
                    // The arrays get fixed lengths of 6, 9 and 3. The default mode false means
                    // eye-in-hand.
                    data_inst.xyz_abc = new double[6]{0,0,0,0,0,0};
                    data_inst.rotMatrix = new double[9]{0,0,0,0,0,0,0,0,0};
                    data_inst.transVector = new double[3]{0,0,0};
                    return data_inst;
                }
            }

            /// <summary>
            /// One calibration point: an id plus the same point as seen in robot coordinates and in
            /// sensor coordinates. The two lists start empty.
            /// </summary>
            public struct CalibrationResult
            {
                public int id;    ///< 点id
                public List<double> p_robot;  ///< 标定工件在when In Robot下的三维坐标
                public List<double> p_laser;  ///< 标定工件在when in Camera下的三维坐标

                public static CalibrationResult CreateDefault()
                {
                    CalibrationResult data_inst = new CalibrationResult();
                    data_inst.id = 0;
                    data_inst.p_robot = new List<double>();
                    data_inst.p_laser = new List<double>();
                    return data_inst;
                }
            }

            /// <summary>
            /// Laser sensor protocol choice. CRNT is the first member and so has value 0, which
            /// makes it the value of an unset type field.
            /// </summary>
            public enum LaserSensorType
            {
                CRNT,  ///< 库卡rnt类型的激光传感器
                SMART_IMAGE, ///< 库卡smart type的激光传感器
                INTELLIGENT ///< 智能算法（人工智能）
            }

            /// <summary>
            /// Connection settings for one laser sensor. communication_cycle is in milliseconds,
            /// and overtime is a count.
            /// </summary>
            public struct LaserSensorCfg
            {
                public string name;   ///< 激光传感器名称
                public string ip;     ///< 激光传感器IP地址
                public int port;      ///< 激光传感器端口号
                public LaserSensorType type; ///< 机器人跟激光传感器通讯协议
                public int overtime;  ///< 通讯过载次数
                public int communication_cycle;  ///< 通讯周期, ms

                /// <summary>
                /// Default sensor name "sensor0", protocol CRNT, overtime 1000 and a 70 ms
                /// communication cycle.
                /// </summary>
                public static LaserSensorCfg CreateDefault()
                {
                    LaserSensorCfg data_inst = new LaserSensorCfg();
                    data_inst.name = "sensor0";
                    data_inst.ip = "192.168.2.3";
                    data_inst.port = 502;
                    data_inst.type = LaserSensorType.CRNT;
                    data_inst.overtime = 1000;
                    data_inst.communication_cycle = 70;
                    return data_inst;
                }
                
            }
            
            /// <summary>
            /// Arc-sensor tracking in the left/right direction. Compensation is given as a range,
            /// 0.01 to 0.7 by default, with min below max.
            /// </summary>
            public struct LrTrackParam
            {
                public double pid;    ///< 左右跟踪比例系数
                public double curr_bias_offset;    ///< 左右跟踪电流变化偏置量
                public double min_compensation;    ///< 左右跟踪最小补偿量
                public double max_compensation;    ///< 左右跟踪最大补偿量

                public static LrTrackParam CreateDefault()
                {
                    LrTrackParam data_inst = new LrTrackParam();
                    data_inst.pid = 5;
                    data_inst.curr_bias_offset = 5;
                    data_inst.min_compensation = 0.01;
                    data_inst.max_compensation = 0.7;
                    return data_inst;
                }
            }

            /// <summary>
            /// Arc-sensor tracking in the up/down direction. It matches the left/right set and adds
            /// a base current and a sampling window, which by default starts at period 5 and lasts
            /// 1 period.
            /// </summary>
            public struct UdTrackParam
            {
                public double pid;    ///< 上下跟踪比例系数
                public double curr_bias_offset;    ///< 上下跟踪电流变化偏置量
                public double min_compensation;    ///< 上下跟踪最小补偿量
                public double max_compensation;    ///< 上下跟踪最大补偿量
                public double base_current;        ///< 基准电流
                public int sampling_start_period;  ///< 采样起始周期
                public int sampling_duration_period;    ///< 采样持续周期

                public static UdTrackParam CreateDefault()
                {
                    UdTrackParam data_inst = new UdTrackParam();
                    data_inst.pid = 5;
                    data_inst.curr_bias_offset = 5;
                    data_inst.min_compensation = 0.01;
                    data_inst.max_compensation = 0.7;
                    data_inst.base_current = 0;
                    data_inst.sampling_start_period = 5;
                    data_inst.sampling_duration_period = 1;
                    return data_inst;
                }
            }

            /// <summary>
            /// Arc-sensor tracking settings. cycle is documented as one of a fixed list of sampling
            /// periods, and the default 6 is in that list.
            /// </summary>
            public struct ArcTrackParam
            {
                public string name;   ///< 电弧传感器参数数据名称
                public string annotation; ///< 电弧传感器参数数据注释
                public int delay_time;    ///< 电弧传感器开启运行延迟时间
                public int cycle; ///< 采样周期 1，6，30，46，68，92, 120，144
                public bool lr_enable;    ///< 启动左右跟踪
                public bool ud_enable;    ///< 启动上下跟踪
                public LrTrackParam lr_param; ///< 左右电弧传感器参数
                public UdTrackParam ud_param; ///< 上下电弧传感器参数

                /// <summary>
                /// Both tracking directions are off, but their nested parameters are filled with
                /// defaults, so turning one on needs no further setup.
                /// </summary>
                public static ArcTrackParam CreateDefault()
                {
                    ArcTrackParam data_inst = new ArcTrackParam();
                    data_inst.name = "";
                    data_inst.annotation = "";
                    data_inst.delay_time = 0;
                    data_inst.cycle = 6;
                    data_inst.lr_enable = false;
                    data_inst.ud_enable = false;
                    data_inst.lr_param = LrTrackParam.CreateDefault();
                    data_inst.ud_param = UdTrackParam.CreateDefault();
                    return data_inst;
                }
            }

            /// <summary>
            /// Switches arc data in the middle of a move. distance applies only when ref_start is
            /// false, that is, when measured from the current point.
            /// </summary>
            public struct ArcSetOpt
            {
                public string arc_data;   ///< 过程阶段参数数据
                public bool ref_start; ///< true:起点，false:当前点
                public double distance;           ///< 距离偏移量,当ref_start为false时，需偏移距离

                /// <summary>
                /// default(ArcSetOpt) would give ref_start false and arc_data null. This factory
                /// gives true and an empty string, so the command fields that hold this struct
                /// should be set from here.
                /// </summary>
                public static ArcSetOpt CreateDefault()
                {
                    ArcSetOpt data_inst = new ArcSetOpt();
                    data_inst.arc_data = "";
                    data_inst.ref_start = true;
                    data_inst.distance = 0;
                    return data_inst;
                }
            }

            /// <summary>
            /// Torch-to-workpiece contact protection. Default: disabled, non-blocking, countdown
            /// 60.
            /// </summary>
            public struct AnticollisionState
            {
                public string signal; ///< 焊枪与工件接触后输出的信号
                public bool  enable;         ///< 焊枪与工件接触保护使能开关
                public bool block;           ///< 碰撞发生后是否阻塞
                public int countdown;        ///< 碰撞检测倒计时

                public static AnticollisionState CreateDefault()
                {
                    AnticollisionState data_inst = new AnticollisionState();
                    data_inst.signal = "";
                    data_inst.enable = false;
                    data_inst.block = false;
                    data_inst.countdown = 60;
                    return data_inst;
                }
            } 

            /// <summary>
            /// Empty common base for every welding command, so the commands can be passed around
            /// and stored through one type.
            /// </summary>
            public class ArcWeldingCommand
            {
                public ArcWeldingCommand() {}
            }

            /// <summary>
            /// Holds the names of the arc-start and welding parameter sets to use, not the structs
            /// themselves. Both getters return null until their setter has been called.
            /// </summary>
            public class ArcOnCommand : ArcWeldingCommand
            {
                private string m_arcOnData;
                private string m_arcData;
                public void setArcOnData(string arcOnData, out ErrorCode ec)
                {
                    // Always reports error code 0. The name is stored as given, with no check for
                    // null, empty or unknown values.
                    ec = new ErrorCode(0, "操作成功完成");
                    m_arcOnData = arcOnData;
                }
                public string getArcOnData()
                {
                    return m_arcOnData;
                }
                public void setArcData(string arcData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_arcData = arcData;
                }
                public string getArcData()
                {
                    return m_arcData;
                }
            }

            /// <summary>
            /// Holds the name of the arc-end parameter set. The setter always reports code 0 and
            /// the getter returns null until it has been set.
            /// </summary>
            public class ArcOffCommand : ArcWeldingCommand
            {
                private string m_arcOffData;
                public void setArcOffData(string arcOffData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_arcOffData = arcOffData;
                }
                public string getArcOffData()
                {
                    return m_arcOffData;
                }
            }

            /// <summary>
            /// Wire feed request made of a time, a speed and a flag. The setter stores all three at
            /// once, and the getter hands them back through ref parameters.
            /// </summary>
            public class FeedOnWireCommand : ArcWeldingCommand
            {
                private double m_time;
                private double m_speed;
                private bool m_isFeed;
                /// <summary>
                /// The bool is marshalled as one byte. ec is always code 0 and no range checks are
                /// made.
                /// </summary>
                public void setFeedOnWireData(double time, double speed, [MarshalAs(UnmanagedType.U1)] bool isFeed, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_time = time;
                    m_speed = speed;
                    m_isFeed = isFeed;
                }
                /// <summary>
                /// Uses ref, so the caller must initialize all three variables first. Before any
                /// set call it returns 0, 0 and false.
                /// </summary>
                public void getFeedOnWireData(ref double time, ref double speed, ref bool isFeed)
                {
                    time = m_time;
                    speed = m_speed;
                    isFeed = m_isFeed;
                }
            }

            /// <summary>
            /// Same shape as FeedOnWireCommand, with a reverse flag in place of the feed flag. It
            /// is read back through ref parameters.
            /// </summary>
            public class FeedBackWireCommand : ArcWeldingCommand
            {
                private double m_time;
                private double m_speed;
                private bool m_isReverse;
                public void setFeedBackWireData(double time, double speed, [MarshalAs(UnmanagedType.U1)] bool isReverse, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_time = time;
                    m_speed = speed;
                    m_isReverse = isReverse;
                }
                public void getFeedBackWireData(ref double time, ref double speed, ref bool isReverse)
                {
                    time = m_time;
                    speed = m_speed;
                    isReverse = m_isReverse;
                }
            }

            /// <summary>
            /// Linear welding move. The motion fields are public and start at their zero values.
            /// arc_set_opt starts as default(ArcSetOpt), so assign ArcSetOpt.CreateDefault() to get
            /// ref_start true and an empty arc_data.
            /// </summary>
            public class WMoveLCommand : ArcWeldingCommand
            {
                public CartesianPosition target;
                public int speed;
                public int zone;
                public CartesianPosition.Offset cartTargetOffset;
                public double rotSpeed;
                public string customInfo;
                public ArcSetOpt arc_set_opt;
                /// <summary>
                /// Stores a weave data name. It always reports code 0, and getWeaveData returns
                /// null until this is called.
                /// </summary>
                public void setWeaveData(string weaveData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_weaveData = weaveData;
                }
                public string getWeaveData()
                {
                    return m_weaveData;
                }
                /// <summary>
                /// Stores a tracking data name the same way. It always reports code 0, and
                /// getTrackData returns null until this is called.
                /// </summary>
                public void setTrackData(string trackData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_trackData = trackData;
                }
                public string getTrackData()
                {
                    return m_trackData;
                }
                private string m_weaveData;
                private string m_trackData;
            }

            /// <summary>
            /// Circular welding move through an auxiliary point. The target and aux point each have
            /// their own offset field. It handles weave and track names the same way as the linear
            /// move.
            /// </summary>
            public class WMoveCCommand : ArcWeldingCommand
            {
                public CartesianPosition target;
                public CartesianPosition aux;
                public CartesianPosition.Offset cartTargetOffset;
                public CartesianPosition.Offset auxPointOffset;
                public int speed;
                public int zone;
                public double rotSpeed;
                public string customInfo;
                public ArcSetOpt arc_set_opt;
                public void setWeaveData(string weaveData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_weaveData = weaveData;
                }
                public string getWeaveData()
                {
                    return m_weaveData;
                }
                public void setTrackData(string trackData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_trackData = trackData;
                }
                public string getTrackData()
                {
                    return m_trackData;
                }
                private string m_weaveData;
                private string m_trackData;
            }
            
            /// <summary>
            /// Circular move like WMoveCCommand, with two extra fields, angle and rotType, that the
            /// consumer of this command reads.
            /// </summary>
            public class WMoveCFCommand : ArcWeldingCommand
            {
                public CartesianPosition target;
                public CartesianPosition aux;
                public CartesianPosition.Offset cartTargetOffset;
                public CartesianPosition.Offset auxPointOffset;
                public int speed;
                public int zone;
                public double rotSpeed;
                public string customInfo;
                public double angle;
                public int rotType;
                public ArcSetOpt arc_set_opt;
                public void setWeaveData(string weaveData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_weaveData = weaveData;
                }
                public string getWeaveData()
                {
                    return m_weaveData;
                }
                public void setTrackData(string trackData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_trackData = trackData;
                }
                public string getTrackData()
                {
                    return m_trackData;
                }
                private string m_weaveData;
                private string m_trackData;
            }

            /// <summary>
            /// Holds only a weave data name, stored without checks. It always reports code 0.
            /// </summary>
            public class WeaveOnCommand : ArcWeldingCommand
            {
                public void setWeaveData(string weaveData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_weaveData = weaveData;
                }
                public string getWeaveData()
                {
                    return m_weaveData;
                }
                private string m_weaveData;
            }

            /// <summary>
            /// Offset (layer) command. The layer name and rpm are public fields, so they can also
            /// be set directly without going through the setters.
            /// </summary>
            public class OffsetOnCommand : ArcWeldingCommand
            {
                public void setOffsetOnData(string layerData, int rpm, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    this.m_layerData = layerData;
                    this.m_rpm = rpm;
                }
                /// <summary>
                /// This overload leaves m_rpm untouched: 0 on a new command, or whatever a previous
                /// call stored.
                /// </summary>
                public void setOffsetOnData(string layerData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    this.m_layerData = layerData;
                }
                public string m_layerData;
                public int m_rpm;
            }

            /// <summary>
            /// Returns the stored layer data as a boxed value. A caller must cast it to its
            /// concrete struct type, and it is null when nothing has been stored.
            /// </summary>
            public class ChangeLayerDataCommand : ArcWeldingCommand
            {
                public System.ValueType getChangeLayerData()
                {
                    return m_layerData;
                }
                private System.ValueType m_layerData;
            }
            
            /// <summary>
            /// Holds the names of the hand-eye calibration and the laser tracking settings. Each
            /// setter always reports code 0, and each getter returns null until set.
            /// </summary>
            public class LaserTrackOnCommand : ArcWeldingCommand
            {
                public void setHandEyeData(string handEyeData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_handEyeData = handEyeData;
                }
                public string getHandEyeData()
                {
                    return m_handEyeData;
                }
                public void setLaserTrackData(string laserTrackData, out ErrorCode ec)
                {
                    ec = new ErrorCode(0, "操作成功完成");
                    m_laserTrackData = laserTrackData;
                }
                public string getLaserTrackData()
                {
                    return m_laserTrackData;
                }
                private string m_handEyeData;
                private string m_laserTrackData;
            }

            /// <summary>
            /// Pairs of positive axis directions in the X/Y, X/Z and Y/Z planes.
            /// </summary>
            public enum DirType
            {
                X_Plus_Y_Plus, ///< X+/Y+
                X_Plus_Z_Plus, ///< X+/Z+
                Y_Plus_Z_Plus, ///< Y+/Z+
            }

            /// <summary>
            /// Laser search move. The hand-eye and search settings are referred to by name, and the
            /// search runs toward endPoint at the given speed and zone.
            /// </summary>
            public class LaserSearchCommand : ArcWeldingCommand
            {
                public string laserHandEyeData;
                public string laserSearchData;
                public CartesianPosition endPoint;
                public int speed;
                public int zone;
            }

            /// <summary>
            /// Starts segmented welding using the SegData set named by segData.
            /// </summary>
            public class SegOnCommand : ArcWeldingCommand
            {
                public string segData;
            }

            /// <summary>
            /// Linear pendulum-style move. Auxiliary points at the start and the target, each with
            /// its own offset, shape the swing, and the left and right dwell times are separate
            /// fields.
            /// </summary>
            public class WMoveLPendulumCommand : ArcWeldingCommand
            {
                public CartesianPosition startAux;
                public CartesianPosition targetAux;
				public CartesianPosition target;
                public CartesianPosition.Offset startAuxTPointOffset;
                public CartesianPosition.Offset targetAuxPointOffset;
                public CartesianPosition.Offset targetPointOffset;
                public int speed;
                public double frequency;
                public double dwellTimeLeft;
                public double dwellTimeRight;
                public double rotSpeed;
                public ArcSetOpt arc_set_opt;
                public Boolean nonLeadingPendulum;
            }

            /// <summary>
            /// Welding run mode. TestRun is the first member and so has value 0, the value of an
            /// unset field of this type.
            /// </summary>
            public enum WeldMode
            {
                TestRun,          ///< 试跑
                Simu,             ///< 跟踪
                Real              ///< 焊接
            }

            /// <summary>
            /// Jog directions for the weld offset, limited to plus and minus along Y and Z.
            /// </summary>
            public enum WeldOffsetJogDir
            {
                Y_PLUS,    ///< Y轴正方向
                Y_MINUS,   ///< Y轴负方向
                Z_PLUS,    ///< Z轴正方向
                Z_MINUS,   ///< Z轴负方向
            }

        }
    }
}
