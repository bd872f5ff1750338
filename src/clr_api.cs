/*
 * Plain data types for poses and motion targets, with no behaviour beyond constructors. A Frame
 * holds three translation values, three rpy values and a four-element quat array. A
 * CartesianPosition extends Frame with an elbow value and two lists. JointPosition holds joint and
 * external value lists. MoveCommand groups two Cartesian positions and a joint position with a
 * motion Type enum. Fields are public and shared by reference.
 */
using System;
using System.Collections.Generic;

namespace quavevel.clr
{
    public class ErrorCode
    {
        public ErrorCode(int v, string m)
        {
            value_ = v;
            message_ = m;
        }

        public string message
        {
            get { return message_; }
        }

        public int value
        {
            get { return value_; }
        }

        private int value_;
        private string message_;
    }
    /// <summary>
    ///  定义 6维数组
    /// </summary>
    public class Frame
    {
        public double[] trans = new double[3];
        public double[] rpy = new double[3];
        public double[] quat = new double[4];

        public Frame()
        {
        }

        /// <summary>
        /// Copies elements 0–2 into trans and 3–5 into rpy, and leaves quat at zeros; any extra
        /// elements are ignored. Fewer than six elements throws IndexOutOfRangeException before
        /// anything is copied. For example, {1, 2, 3, 0, 0, 0.5} gives trans {1, 2, 3} and rpy {0,
        /// 0, 0.5}.
        /// </summary>
        public Frame(double[] _frame)
        {
            trans = new double[3];
            rpy = new double[3];
            quat = new double[4];


            if (_frame.Length < 6)
                throw new IndexOutOfRangeException();

            trans[0] = _frame[0];
            trans[1] = _frame[1];
            trans[2] = _frame[2];
            rpy[0] = _frame[3];
            rpy[1] = _frame[4];
            rpy[2] = _frame[5];
        }

        /// <summary>
        /// Stores the caller's arrays themselves, so later changes to them show up here. Their
        /// lengths are not checked.
        /// </summary>
        public Frame(double[] _trans, double[] _rpy)
        {
            trans = _trans;
            rpy = _rpy;
            quat = new double[4];
        }
    }

    /// <summary>
    ///  定义直角坐标系
    /// </summary>
    public class CartesianPosition : Frame
    {
        public double elbow;
        public List<int> confData;
        public List<double> external;

        /// <summary>
        /// The base constructor has the same six-element rule. Elbow then starts at zero and both
        /// lists start empty.
        /// </summary>
        public CartesianPosition(double[] _frame) : base(_frame)
        {
            elbow = 0;
            confData = new List<int>();
            external = new List<double>();
        }

        /// <summary>
        /// The base's field initializers still give zero-filled trans, rpy and quat arrays.
        /// </summary>
        public CartesianPosition()
        {
            elbow = 0;
            confData = new List<int>();
            external = new List<double>();
        }

        public class Offset
        {
            /// <summary>
            /// Defaults to type none with an all-zero Frame.
            /// </summary>
            public Offset()
            {
                type = Type.none;
                frame = new Frame();
            }

            public enum Type
            {
                none = 0,
                offs = 1,
                relTool = 2
            }

            public Type type;
            public Frame frame;
        }
    }

    /// <summary>
    ///  定义关节坐标系
    /// </summary>
    public class JointPosition
    {
        public List<double> joints = new List<double>();
        public List<double> external = new List<double>();

        public JointPosition()
        {
        }
    }

    /// <summary>
    ///  定义工具工件组，默认均为单位坐标系
    /// </summary>
    public class Toolset
    {
        public Frame end = new Frame();       ///< 末端(工具)坐标系，相对法兰
        public Frame reference = new Frame(); ///< 参考(工件)坐标系，相对基坐标系
    }

    /// <summary>
    ///  定义坐标系标定结果
    /// </summary>
    public class FrameCalibrationResult
    {
        public Frame frame = new Frame();
        public double[] errors = new double[3]; ///< 标定误差: 最小值, 平均值, 最大值, 单位米
    }

    /// <summary>
    ///  定义运动指令
    /// </summary>
    public class MoveCommand
    {
        public enum Type
        {
            MoveAbsJ,
            MoveJ,
            MoveL,
            MoveC
        }

        public CartesianPosition target;   ///< 笛卡尔目标点
        public CartesianPosition aux;      ///< 圆弧辅助点
        public JointPosition jointTarget;  ///< 关节目标点
    }
}
