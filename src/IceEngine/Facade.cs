/*
 * Broadcasts named notifications to mediators. RegisterMediator appends to a list, and
 * SendNotification calls each mediator's HandleNotification in registration order, passing body
 * unchanged, so a mediator registered twice handles each notification twice.
 */
using System.Collections.Generic;

namespace IceEngine.Interfaces {
	public interface IMediator {
		void HandleNotification(string name, object body);
	}

	public interface IFacade {
		void RegisterMediator(IMediator mediator);
		void SendNotification(string name, object body = null);
	}
}

namespace IceEngine.Patterns {
	using IceEngine.Interfaces;

	public class Facade : IFacade {
		public static readonly Facade Instance = new Facade();
		private List<IMediator> mediators = new List<IMediator>();

		public void RegisterMediator(IMediator mediator) {
			mediators.Add(mediator);
		}

		public void SendNotification(string name, object body = null) {
			foreach (IMediator mediator in mediators) mediator.HandleNotification(name, body);
		}
	}
}

namespace IceEngine.Commands {
	public class Commands {
		/// <summary>
		/// MAIN_MENU, HELP and RANK equal GameObject names, so UIMediator can pass the notification
		/// name straight to Find.
		/// </summary>
		public const string EXIT = "EXIT", PLAYSOUND = "PLAYSOUND", GAME_PLAY = "GAME_PLAY", GAME_RESTART = "GAME_RESTART", RATE = "RATE";
		public const string MAIN_MENU = "MainMenu", HELP = "Help", RANK = "Rank";
	}
}
