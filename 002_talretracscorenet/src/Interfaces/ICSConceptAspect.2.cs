using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// One field or attribute of a concept, with its type, label, UI hints, default, mask and
    /// validation limits.
    /// </summary>
    public interface ICSConceptAspect : ICSModelT<ICSConceptAspect>, ICSModel // Clever, yes, but not practically useful, stop it!
    {
        // Determines level/classification only
        Guid ParentCSConceptId { get; set; }

        // Type
        Guid CSConceptAspectTypeId { get; set; }

        // Used for the API, Parent only
        // Must be unique when combined with parent Concept Id
        string AspectName { get; set; } // To tie up to the Model

        // Display Name is optional, helpful for Linked ConceptAspects, ie. Item.ProvinceId vs Item.ProvinceRangeStart and Item.ProvinceRangeEnd can all be labelled "Provinces"
        string AspectDisplayName { get; set; }
        
        // To guide the front end UI parsing, ie. "int[]" for a multi select of provinces
        // If that happens to be a Range, it can be cast into a "Range<int>"...neat eh?
        string AspectParameterDataType { get; set; }

        // In 99% of cases this is identical, however, if one has a dot, it splits an object sent to the endpoint. eg. heading.title
        // If we need to send an object for forms, we can implement this
        // Also opens up the possibility to use the mass update calls to update list of items when looking through "my books" or "my bids"
        string AspectParameterName { get; set; }

        // Allows us to order the UI so it looks better or is related so that the user can follow
        int AspectUIOrder { get; set; }

        // Inherited
        bool IsInherited { get; set; }

        // Range
        Guid RelatedCSConceptAspectId { get; set; }

        // Default value...
        string DefaultValue { get; set; } // Currency? No! Remember the US Dollar is displayed like this $123,548.50, the Rand like this R123 548.50

        // Mask
        string ValueMask { get; set; }

        // For listings for example, we can display this by default, but if the user wants to switch something, he has to click the popup list and choose from a select list
        // Note that there has to also be a matching persisted Concepts, otherwise, there's an error, because one needs to know which to fetch from the api server
        // There are all the Concept aspects that will be persisted into the local db - all the api calls requires a ConceptId to get more info
        // Note also that POST api calls to create new Concepts (eg. title) do not require this ConceptId, as they do a transform and insert
        Guid RelatedCSConceptId { get; set; } // If this is a reference values set, eg. Title = "MR/MRS/DR", we can pre-populate a select list

        // Useful for restricting provinces based on a country or an order listing where inventories have been selected to do the restricting etc.
        bool IsAspectFilteredByParentId { get; set; }

        // Useful to lock out your own articles from being selectable etc.
        bool IsAspectFilteredByOwnerId { get; set; }

        // Value Validation 
        int MinValueLength { get; set; }
        /// <summary>
        /// Together with MinValueLength this bounds the value's length, and the minimum should not
        /// exceed the maximum.
        /// </summary>
        int MaxValueLength { get; set; }

        // User Instructions 
        bool IsAspectInstructionsShownByDefault { get; set; }
        /// <summary>
        /// The help text is shown only when AspectInstructions is null.
        /// </summary>
        string AspectHelpText { get; set; }      // Shown in a help text area only if AspectInstructions null
        string AspectInstructions { get; set; }  // Shown underneath/instead of the help text

        // Other
        bool IsAspectActive { get; set; }
        /// <summary>
        /// A required aspect fails validation when it has no value.
        /// </summary>
        bool IsAspectRequired { get; set; }     // Validation
        string AspectCodeDataType { get; set; }
        bool IsAspectUIVisible { get; set; }   // Controls UI visibility for BIDs - only shows up in the BID itself
        /// <summary>
        /// A string, compared as text, like the DependancyOrder on the concept.
        /// </summary>
        string DependancyOrder { get; set; }

        // [ServerIgnoreForPersistence] <== NOTE: Place the serverignoreforpersistance on the ones you need to ignore, no point ignoring the ones that is auto ignored by the CSDataSourceSqliteProvider
        // NEVER GET INTO THE INVENTORY/ICSMODEL LIFECYCLE, a BID or otherwise is distinctly different to an item
        // CSConceptAspect IS RIGHT UP THERE IN THE DEFINITION DEPARTMENT! 

        // DATAMODELS ALWAYS BE PERSISTED
        // WE CAN'T ALWAYS GIVE THE CLIENT THE SERVER IS USING PROBABILITY!
        // This is a health and safety and legislatively correct list - you have a choice
        // Eg. READER ONLY
        // Eg. EDITOR ONLY
        // Eg. READ ONLY
        // Eg. EDITABLE
        // Eg. HIDDEN
        // Eg. PICKER

        // ALL REFERENCES
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_ParentCSConceptId_CSConcept { get; }
        /// <summary>
        /// Navigation properties like this one are resolved from their Id fields and are never
        /// stored or serialized.
        /// </summary>
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConceptAspectType Selected_CSConceptAspectTypeId_CSConceptAspectType { get; }
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConceptAspect Selected_RelatedCSConceptAspectId_CSConceptAspect { get; }
        [Attributes.ServerIgnoreForPersistence]
        [Attributes.ClientIgnoreForPersistence]
        [JsonIgnore]
        ICSConcept Selected_RelatedCSConceptId_CSConcept { get; }

    }
}
