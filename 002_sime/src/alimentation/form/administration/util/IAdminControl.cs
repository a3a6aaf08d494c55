/*
 * Contract for administration controls, exposing a single initialisation entry point.
 */
namespace sime.alimentation.form.administration.util
{
	public interface IAdminControl
	{
		void Init();
	}
}
