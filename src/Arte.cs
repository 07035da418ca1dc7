namespace alsaTor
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
    public class videos
    {
        private videosVideo[] videoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("video", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public videosVideo[] video
        {
            get
            {
                return this.videoField;
            }

            set
            {
                this.videoField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class videosVideo
    {
        private string bigTitleField;

        private string startDateField;

        private string offlineDateField;

        private string titleField;

        private string previewPictureURLField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bigTitle
        {
            get
            {
                return this.bigTitleField;
            }

            set
            {
                this.bigTitleField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string startDate
        {
            get
            {
                return this.startDateField;
            }

            set
            {
                this.startDateField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string offlineDate
        {
            get
            {
                return this.offlineDateField;
            }

            set
            {
                this.offlineDateField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string title
        {
            get
            {
                return this.titleField;
            }

            set
            {
                this.titleField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string previewPictureURL
        {
            get
            {
                return this.previewPictureURLField;
            }

            set
            {
                this.previewPictureURLField = value;
            }
        }
    }
}
