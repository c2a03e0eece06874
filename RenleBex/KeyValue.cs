/*
 * Pairs a 16-bit integer key with a display string, both settable afterwards.
 */
using System;
namespace RenleBex
{
    public class KeyValue
    {
        public Int16 key { get; set; }
        public string value { get; set; }
        public KeyValue(Int16 key, string value) {
            this.key = key;
            this.value = value;
        }
    }
}
