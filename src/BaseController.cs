/*
 * Base for API controllers, giving all of them one shared static Hospital_XXXX instance.
 */
using System.Web.Http;
namespace MedicalManage.Controller.Base.Controllers {
    public abstract class BaseController : ApiController {
        protected static readonly Hospital_XXXX hospital_XXXX = new Hospital_XXXX();
    }
}
