/*
 * Holds one entry of a dimension set: the numeric set id, the dimension's code and name, and the
 * chosen value's code, id and name.
 */
using System.Security.Cryptography;
using Timer = System.Timers.Timer;
using Microsoft.Win32;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using RestSharp;

namespace DorraTra
{
    public class ColleagueEthosDimensionSet
    {
        public int Dimension_Set_ID { get; set; }  //int
        public string Dimension_Code { get; set; }  //string
        public string Dimension_Value_Code { get; set; }  //string
        /// <summary>
        /// Unlike Dimension_Set_ID, this id is a string.
        /// </summary>
        public string Dimension_Value_ID { get; set; }  //string
        public string Dimension_Name { get; set; }  //string
        public string Dimension_Value_Name { get; set; }  //string
    }
}
