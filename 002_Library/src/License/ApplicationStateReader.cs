/*
 * Builds the registry key for an application from the texts of its name, version and optional
 * module, for subclasses that read installation state.
 */
namespace License
{
    public class ApplicationStateReader : Apka
    {
        public ApplicationStateReader(Apka app) : base(app)
        {

        }

        protected string getRegPath()
        {
            string ret = "SOFTWARE\\SZANSA\\" + this._app.ToString() + "\\" + this._ver.ToString();

            // FullModule's ToString is empty, so e.g. ZWTextile with Ver2024 ends in
            // "ZWTextile\2024" with no module segment.
            if (this._module.ToString().Length != 0)
            {
                ret = ret + "\\" + this._module.ToString();
            }

            return ret;
        }
    }

}
