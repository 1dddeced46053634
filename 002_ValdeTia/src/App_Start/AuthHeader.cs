/*
 * Adds two optional string header parameters, company_id and pos_id, to every Swagger operation
 * this filter runs on, so the generated docs and UI offer them on each endpoint.
 */
using System.Net.Http;
using Swashbuckle.Swagger;
using System.Web.Http.Description;
using System.Collections.Generic;
using System.Web.Http;
using ValdeTia.Controllers;

namespace ValdeTia.App_Start
{
    public class AuthHeader : IOperationFilter
    {
        public void Apply(Operation operation, SchemaRegistry schemaRegistry, ApiDescription apiDescription)
        {
            // An operation with no parameters can have a null list, and Add on it would throw, so
            // an empty list is created first.
            if (operation.parameters == null) operation.parameters = new List<Parameter>();

            operation.parameters.Add(new Parameter
            {
                name = "company_id",
                @in = "header",
                required = false,
                type = "string"
            });

            operation.parameters.Add(new Parameter
            {
                name = "pos_id",
                @in = "header",
                required = false,
                type = "string"
            });
        }
    }
}
