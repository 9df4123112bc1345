/*
 * Flattens all model-state errors into one space-separated string, taking the exception's message
 * for any error whose own message is empty.
 */
using System.Linq;
using System.Web.Http.ModelBinding;
namespace MedicalManage.Controller.Base.Validation {
    public static class ValidationHelper {
        public static string GetModelValidationErrMsg(ModelStateDictionary modelState) {
            return string.Join(" ", modelState.Values.SelectMany(v => v.Errors)
                .Select(e => string.IsNullOrEmpty(e.ErrorMessage) ? e.Exception?.Message : e.ErrorMessage));
        }
    }
}
