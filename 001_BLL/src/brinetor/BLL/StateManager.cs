/*
 * Looks up one state by id through StateService and returns it unchanged.
 */
using Models;
using DAL;

namespace BLL
{
    public class StateManager
    {
        public static State GetStateById(int stateid)
        {
            return StateService.GetStateById(stateid);
        }
    }
}
