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
    public class configuration
    {
        private configurationBasevideourls basevideourlsField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public configurationBasevideourls basevideourls
        {
            get
            {
                return this.basevideourlsField;
            }

            set
            {
                this.basevideourlsField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class configurationBasevideourls
    {
        private configurationBasevideourlsBasevideourl[] basevideourlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("basevideourl", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public configurationBasevideourlsBasevideourl[] basevideourl
        {
            get
            {
                return this.basevideourlField;
            }

            set
            {
                this.basevideourlField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class configurationBasevideourlsBasevideourl
    {
        private string urlmmsField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urlmms
        {
            get
            {
                return this.urlmmsField;
            }

            set
            {
                this.urlmmsField = value;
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
    public class catalogue
    {
        private FTcategorie[] fTcategorieField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("categorie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FTcategorie[] FTcategorie
        {
            get
            {
                return this.fTcategorieField;
            }

            set
            {
                this.fTcategorieField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class FTcategorie
    {
        private string nomField;

        private string idField;

        private FTcategorie[] souscategorieField;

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
        [System.Xml.Serialization.XmlElementAttribute("souscategorie", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FTcategorie[] souscategorie
        {
            get
            {
                return this.souscategorieField;
            }

            set
            {
                this.souscategorieField = value;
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
    public class vignettelist
    {
        private vignettelistVignette[] vignetteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vignette", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vignettelistVignette[] vignette
        {
            get
            {
                return this.vignetteField;
            }

            set
            {
                this.vignetteField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class vignettelistVignette
    {
        private string idcontenuField;

        private string titrecourtField;

        private string datediffusionField;

        private string datedepublicationField;

        private string accrocheField;

        private vignettelistVignetteImages[] imagesField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idcontenu
        {
            get
            {
                return this.idcontenuField;
            }

            set
            {
                this.idcontenuField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string titrecourt
        {
            get
            {
                return this.titrecourtField;
            }

            set
            {
                this.titrecourtField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string datediffusion
        {
            get
            {
                return this.datediffusionField;
            }

            set
            {
                this.datediffusionField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string datedepublication
        {
            get
            {
                return this.datedepublicationField;
            }

            set
            {
                this.datedepublicationField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string accroche
        {
            get
            {
                return this.accrocheField;
            }

            set
            {
                this.accrocheField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("images", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public vignettelistVignetteImages[] images
        {
            get
            {
                return this.imagesField;
            }

            set
            {
                this.imagesField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class vignettelistVignetteImages
    {
        private string reg_img_urlField;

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
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class contenu
    {
        private contenuUrls[] urlsField;

        private contenuVignette[] vignetteField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("urls", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public contenuUrls[] urls
        {
            get
            {
                return this.urlsField;
            }

            set
            {
                this.urlsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vignette", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public contenuVignette[] vignette
        {
            get
            {
                return this.vignetteField;
            }

            set
            {
                this.vignetteField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class contenuUrls
    {
        private string urlvideoField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urlvideo
        {
            get
            {
                return this.urlvideoField;
            }

            set
            {
                this.urlvideoField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true)]
    public class contenuVignette
    {
        private string dureeField;

        /// <remarks/>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string duree
        {
            get
            {
                return this.dureeField;
            }

            set
            {
                this.dureeField = value;
            }
        }
    }
}
