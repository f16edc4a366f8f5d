/*
 * Empty data-transfer class with no properties of its own.
 */
namespace time.track.logic.Dtos
{
	public class ParametersDto
	{
	}
}
