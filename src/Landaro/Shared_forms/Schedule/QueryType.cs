/*
 * Defines three schedule query kinds, each with an explicit integer value that reordering the
 * members would not change.
 */
namespace Landaro.Shared_forms.Schedule
{
	public enum QueryType
	{
		AllOwners = 0,
		AllAppointments = 1,
		AppointmentsByOwner = 2,
	}
}
