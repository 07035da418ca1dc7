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
    public class config
    {
        private configStream streamField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public configStream stream
        {
            get
            {
                return this.streamField;
            }

            set
            {
                this.streamField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class configStream
    {
        private string servernameField;

        private string applicationField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string servername
        {
            get
            {
                return this.servernameField;
            }

            set
            {
                this.servernameField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string application
        {
            get
            {
                return this.applicationField;
            }

            set
            {
                this.applicationField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class template_exchange_WEB
    {
        private categorie[] categorieField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("categorie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public categorie[] categorie
        {
            get
            {
                return this.categorieField;
            }

            set
            {
                this.categorieField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class categorie
    {
        private object[] itemsField;

        private produit[] produitField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nom", typeof(string), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("id", typeof(int), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("categorie", typeof(categorie), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }

            set
            {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("produit", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public produit[] produit
        {
            get
            {
                return this.produitField;
            }

            set
            {
                this.produitField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class produit
    {
        private string nomField;

        private string resumeField;

        private string reg_img_urlField;

        private produitDiffusion diffusionField;

        private produitFichemedia[] fichemediaField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nom
        {
            get
            {
                return this.nomField;
            }

            set
            {
                this.nomField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string resume
        {
            get
            {
                return this.resumeField;
            }

            set
            {
                this.resumeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reg_img_url
        {
            get
            {
                return this.reg_img_urlField;
            }

            set
            {
                this.reg_img_urlField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public produitDiffusion diffusion
        {
            get
            {
                return this.diffusionField;
            }

            set
            {
                this.diffusionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fichemedia", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public produitFichemedia[] fichemedia
        {
            get
            {
                return this.fichemediaField;
            }

            set
            {
                this.fichemediaField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class produitDiffusion
    {
        private string dateField;

        private string dateFinField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string date
        {
            get
            {
                return this.dateField;
            }

            set
            {
                this.dateField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dateFin
        {
            get
            {
                return this.dateFinField;
            }

            set
            {
                this.dateFinField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class produitFichemedia
    {
        private string video_urlField;

        private string nomField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string video_url
        {
            get
            {
                return this.video_urlField;
            }

            set
            {
                this.video_urlField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nom
        {
            get
            {
                return this.nomField;
            }

            set
            {
                this.nomField = value;
            }
        }
    }
}
