/*
 * Hands out items in random order without repeats until a round is used up, then starts a new
 * round; Add sets how many copies of an item go in.
 */
using System.Collections.Generic;
using System;

namespace game
{
	public class ShuffleBag<T>
	{
		private List<T> data;
		private T currentItem;
		private System.Random random = new System.Random();
		/// <summary>
		/// Last index of the undrawn range; -1 means the bag was just built or reset.
		/// </summary>
		private int currentPosition = -1;


		public ShuffleBag(int initCapacity)
		{
			this.data = new List<T>(initCapacity);
		}

		int Capacity
		{
			get
			{
				return this.data.Capacity;
			}
		}

		public int Size
		{
			get
			{
				return this.data.Count;
			}
		}

		public void Reset()
		{
			this.data.Clear();
			this.currentPosition = -1;
		}

		public void Add(T item, int amount)
		{
			for (int i = 0; i < amount; i++)
			{
				this.data.Add(item);
			}
			// Adding mid-round makes every item undrawn again.
			this.currentPosition = Size - 1;
		}

		public T Next()
		{
			// With one or no undrawn item left, index 0 ends the round and all items become
			// undrawn; e.g. with 3 items the draws take positions 2, 1, then 0.
			if (this.currentPosition < 1)
			{
				this.currentPosition = Size - 1;
				this.currentItem = this.data[0];
				return this.currentItem;
			}

			// Picks from the undrawn range up to and including currentPosition and swaps the pick
			// up into the drawn tail.
			int pos = random.Next(this.currentPosition + 1);
			this.currentItem = this.data[pos];
			this.data[pos] = this.data[this.currentPosition];
			this.data[this.currentPosition] = this.currentItem;
			this.currentPosition--;

			return this.currentItem;
		}

	}
}
