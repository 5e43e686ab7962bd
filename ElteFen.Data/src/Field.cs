/*
 * A serializable name and value pair that implements IField. The parameterless constructor leaves
 * both null, and the other constructor sets them through the properties.
 */
using System;


namespace ElteFen.Data
{
    [Serializable]
    public class Field : IField
    {
        private string mName;
        private object mValue;

        public Field() { }
        public Field(string name,object value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public object Value
        {
            get { return mValue; }
            set { mValue = value; }
        }
    }
}
