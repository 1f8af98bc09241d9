/*
 * Holds process-wide settings in static fields: the serial-port values API.Login passes to the
 * transport, the reply length API.VerifyDataOK scans, and the application name the help form
 * displays.
 */
using System;
using System.Windows.Forms;
using BrineRex;

namespace BrineRex
{
    public static class Cache
    {
        private static string _applicationName = "BrineRex Programmer 2";
        private static string _applicationVersion = "[Version 01-21-2021]";

        public static string LOW = "Low";
        public static string HIGH = "High";

        /// <summary>
        /// Serial settings stay as text and reach RS232.InitChannel unchanged; changing them
        /// through the properties affects only later Login calls.
        /// </summary>
        private static string _baudRate = "9600";
        private static string _dataBits = "8";
        private static string _parity = "None";
        private static string _stopBits = "1";
        private static string _flowControl = "None";

        /// <summary>
        /// VerifyDataOK cleans and joins this many reply bytes; if GetBuffer returns fewer, that
        /// method returns false.
        /// </summary>
        public static int BUFFER_SIZE = 20;


        internal static string BaudRate
        {
            get { return _baudRate; }
            set { _baudRate = value; }
        }
        internal static string DataBits
        {
            get { return _dataBits; }
            set { _dataBits = value; }
        }
        internal static string Parity
        {
            get { return _parity; }
            set { _parity = value; }
        }
        internal static string StopBits
        {
            get { return _stopBits; }
            set { _stopBits = value; }
        }
        internal static string FlowControl
        {
            get { return _flowControl; }
            set { _flowControl = value; }
        }

        /// <summary>
        /// Read by the help form on load to fill its title label.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }
        public static string ApplicationVersion
        {
            get
            {
                return _applicationVersion;
            }
            set
            {
                _applicationVersion = value;
            }
        }
    } // end class
}
