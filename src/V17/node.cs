namespace alsaTor.V17
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class node
    {
        private node[] node1Field;

        private string idField;

        private string moduleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("node")]
        public node[] node1
        {
            get
            {
                return this.node1Field;
            }

            set
            {
                this.node1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }

            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string module
        {
            get
            {
                return this.moduleField;
            }

            set
            {
                this.moduleField = value;
            }
        }
    }
}
