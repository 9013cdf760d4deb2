using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;
using Acme.Demo.EFDAL;

// The model's relationships, by the names the navigation properties use.
[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("Acme.Demo.EFDAL", "FK__Employee_EmployeeType", "EmployeeType", RelationshipMultiplicity.One, typeof(EmployeeType), "EmployeeList", RelationshipMultiplicity.Many, typeof(Employee))]
[assembly: EdmRelationshipAttribute("Acme.Demo.EFDAL", "EmployeeTerritory", "TerritoryList", RelationshipMultiplicity.Many, typeof(Territory), "EmployeeList", RelationshipMultiplicity.Many, typeof(Employee))]
[assembly: EdmRelationshipAttribute("Acme.Demo.EFDAL", "FK__Territory_Region", "Region", RelationshipMultiplicity.One, typeof(Region), "TerritoryList", RelationshipMultiplicity.Many, typeof(Territory), true)]
