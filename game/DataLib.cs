/*
 * Gathers the library's ten lists of textures, images, fonts, sprite animations, layouts, text
 * fields, filters, symbols, masks and movie clips, and serializes them as a ten-entry array whose
 * entries are nested arrays. writeFields and readFields walk the lists in that fixed order, each
 * nested array holding a count followed by each element's own array, so the order is the format
 * and both methods must change together with getFieldsCount. readFields and copyFrom begin with
 * reset and then refill every list with newly created elements, so no element object is kept from
 * before or shared with the source.
 */
using System.Collections.Generic;

namespace game
{
	// Data instance of the class DisplayLibrary that store all the symbol objects in the title data documents.
	public class DataLib : IMetaStruct
	{
		/// <summary>
		/// Every list starts non-null and reset recreates any that was set to null, yet writeFields
		/// and copyFrom still test for null, so a list nulled from outside is written and copied as
		/// empty.
		/// </summary>
		public List<DataTexture> textures = new List<DataTexture>();
			// An array that contains all the DataTexture instances.
		public List<DataImage> images = new List<DataImage>();
			// An array that contains all the DataImage instances used by the title.
		public List<DataFont> fonts = new List<DataFont>();
			// An array that contains all the DataFont instances.
		public List<DataSpriteAnimation> sprite_anims = new List<DataSpriteAnimation>();
			// An array that contains all the SYMBOL_SPRITE_ANIMATION symbol instances that used by the title.
		public List<DataLayout> layouts = new List<DataLayout>();
			// An array that contains all the SYMBOL_LAYOUT symbol instances used by the title.
		public List<DataTextField> text_fields = new List<DataTextField>();
			// An array that contains all the SYMBOL_TEXT_FIELD symbol instances used by the title.
		public List<DataFilter> filters = new List<DataFilter>();
			// An array that contains all the DataFilter instances used by the title.
		public List<DataSymbol> library = new List<DataSymbol>();
			// An array that contains all the else symbol instances used by the title.
		public List<DataMask> masks = new List<DataMask>();
			// An array that contains all the DataMask instances used by the title.
		public List<DataMovieClip> movie_clips = new List<DataMovieClip>();
			// An array that contains all the MovieClip instances used by the title.

		public static uint STATIC_CLASS_ID = 256581820;

		/// <summary>
		/// The literal returned here and STATIC_CLASS_ID are separate; they agree only while both
		/// hold the same number.
		/// </summary>
		public uint CLASS_ID()
		{
			return 256581820;
		}

		public string CLASS_NAME()
		{
			return "DataLib";
		}

		/// <summary>
		/// Each existing list is kept and only cleared, so references to these lists held elsewhere
		/// see them emptied; only a null list is replaced by a new one.
		/// </summary>
		public void reset()
		{
			if (textures == null)
			{
				textures = new List<DataTexture>();
			}
			textures.Clear();
			if (images == null)
			{
				images = new List<DataImage>();
			}
			images.Clear();
			if (fonts == null)
			{
				fonts = new List<DataFont>();
			}
			fonts.Clear();
			if (sprite_anims == null)
			{
				sprite_anims = new List<DataSpriteAnimation>();
			}
			sprite_anims.Clear();
			if (layouts == null)
			{
				layouts = new List<DataLayout>();
			}
			layouts.Clear();
			if (text_fields == null)
			{
				text_fields = new List<DataTextField>();
			}
			text_fields.Clear();
			if (filters == null)
			{
				filters = new List<DataFilter>();
			}
			filters.Clear();
			if (library == null)
			{
				library = new List<DataSymbol>();
			}
			library.Clear();
			if (masks == null)
			{
				masks = new List<DataMask>();
			}
			masks.Clear();
			if (movie_clips == null)
			{
				movie_clips = new List<DataMovieClip>();
			}
			movie_clips.Clear();
		}

		/// <summary>
		/// Wraps writeFields in the outer array; read expects the same wrapper, while writeFields
		/// alone writes just the ten entries.
		/// </summary>
		public EnumDataIoError write(IDataWriter writer)
		{
			EnumDataIoError err;
			// The outer array holds ten entries, one per list, each written as a nested array by
			// writeFields.
			err = writer.BeginArray(getFieldsCount());
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = writeFields(writer);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// Reached only when writeFields succeeded; on any earlier failure the outer array is
			// left open and the error code is returned as is.
			return writer.EndArray();
		}

		public EnumDataIoError writeFields(IDataWriter writer)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			// A null list writes count 0 and an empty nested array, so it reads back as an empty
			// list rather than null; for example, textures = null serializes exactly like an empty
			// textures list.
			if ((err = writer.BeginArray(textures != null ? textures.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; textures != null && i < textures.Count; ++i)
			{
				// An element failure stops the whole write at once, leaving this nested array and
				// the outer one unclosed.
				if ((err = textures[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// Images follow the same pattern of count, each element's array, then EndArray; the
			// remaining lists come in the order they are declared.
			if ((err = writer.BeginArray(images != null ? images.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; images != null && i < images.Count; ++i)
			{
				if ((err = images[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(fonts != null ? fonts.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; fonts != null && i < fonts.Count; ++i)
			{
				if ((err = fonts[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(sprite_anims != null ? sprite_anims.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; sprite_anims != null && i < sprite_anims.Count; ++i)
			{
				if ((err = sprite_anims[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(layouts != null ? layouts.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; layouts != null && i < layouts.Count; ++i)
			{
				// Each DataLayout writes its own three-entry array, which in turn nests the array
				// of its child display objects.
				if ((err = layouts[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(text_fields != null ? text_fields.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; text_fields != null && i < text_fields.Count; ++i)
			{
				if ((err = text_fields[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// Filters sit between text_fields and library here and in readFields; the position of
			// each list must be the same in both methods.
			if ((err = writer.BeginArray(filters != null ? filters.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; filters != null && i < filters.Count; ++i)
			{
				if ((err = filters[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(library != null ? library.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; library != null && i < library.Count; ++i)
			{
				if ((err = library[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			if ((err = writer.BeginArray(masks != null ? masks.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; masks != null && i < masks.Count; ++i)
			{
				if ((err = masks[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// movie_clips is the tenth and last entry, matching the 10 from getFieldsCount.
			if ((err = writer.BeginArray(movie_clips != null ? movie_clips.Count : 0)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			for (int i = 0; movie_clips != null && i < movie_clips.Count; ++i)
			{
				if ((err = movie_clips[i].write(writer)) != EnumDataIoError.SUCCESS)
				{
					return err;
				}
			}
			if ((err = writer.EndArray()) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// err is SUCCESS here, since every failure has already returned.
			return err;
		}

		/// <summary>
		/// Opens the outer array, reads the ten lists, then closes it; any error code from the
		/// reader is passed back unchanged, and readFields logs which list failed for most errors.
		/// </summary>
		public EnumDataIoError read(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			err = reader.BeginArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = readFields(reader);
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			err = reader.EndArray();
			if (err != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			return err;
		}

		public EnumDataIoError readFields(IDataReader reader)
		{
			EnumDataIoError err = EnumDataIoError.SUCCESS;
			// Clears all ten lists first, so reading into an existing DataLib replaces its
			// contents instead of appending to them.
			reset();
			// Each list repeats the same steps: open its nested array, get its element count, read
			// that many elements, then close it.
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.textures.BeginArray', " + err);
				return err;
			}
			int textures_ctn = 0;
			// A GetArraySize failure returns without a log entry, unlike the other failures in
			// this method.
			if ((err = reader.GetArraySize(ref textures_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			// Sets the capacity to the declared count before adding; the list is empty after
			// reset, so no elements are lost.
			textures.Capacity  = textures_ctn;
			while (textures_ctn > 0)
			{
				// A new element for each iteration; read fills it from the stream, and only
				// elements that read completely are added.
				DataTexture val = new DataTexture();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.textures.[]', " + err);
					return err;
				}
				textures.Add(val);
				// Counts down to 0, so exactly the declared number of elements is read before
				// EndArray.
				textures_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.textures.EndArray', " + err);
				return err;
			}
			// On a failure partway through, earlier lists are filled, the failing list holds the
			// elements read so far, and later lists stay empty from reset.
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.images.BeginArray', " + err);
				return err;
			}
			int images_ctn = 0;
			if ((err = reader.GetArraySize(ref images_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			images.Capacity  = images_ctn;
			while (images_ctn > 0)
			{
				DataImage val = new DataImage();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.images.[]', " + err);
					return err;
				}
				images.Add(val);
				images_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.images.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.fonts.BeginArray', " + err);
				return err;
			}
			int fonts_ctn = 0;
			if ((err = reader.GetArraySize(ref fonts_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			fonts.Capacity  = fonts_ctn;
			while (fonts_ctn > 0)
			{
				DataFont val = new DataFont();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.fonts.[]', " + err);
					return err;
				}
				fonts.Add(val);
				fonts_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.fonts.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.sprite_anims.BeginArray', " + err);
				return err;
			}
			int sprite_anims_ctn = 0;
			if ((err = reader.GetArraySize(ref sprite_anims_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			sprite_anims.Capacity  = sprite_anims_ctn;
			while (sprite_anims_ctn > 0)
			{
				DataSpriteAnimation val = new DataSpriteAnimation();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.sprite_anims.[]', " + err);
					return err;
				}
				sprite_anims.Add(val);
				sprite_anims_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.sprite_anims.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.layouts.BeginArray', " + err);
				return err;
			}
			int layouts_ctn = 0;
			if ((err = reader.GetArraySize(ref layouts_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			layouts.Capacity  = layouts_ctn;
			while (layouts_ctn > 0)
			{
				// A new DataLayout for each element; its own readFields resets and fills its child
				// list.
				DataLayout val = new DataLayout();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.layouts.[]', " + err);
					return err;
				}
				layouts.Add(val);
				layouts_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.layouts.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.text_fields.BeginArray', " + err);
				return err;
			}
			int text_fields_ctn = 0;
			if ((err = reader.GetArraySize(ref text_fields_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			text_fields.Capacity  = text_fields_ctn;
			while (text_fields_ctn > 0)
			{
				DataTextField val = new DataTextField();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.text_fields.[]', " + err);
					return err;
				}
				text_fields.Add(val);
				text_fields_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.text_fields.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.filters.BeginArray', " + err);
				return err;
			}
			int filters_ctn = 0;
			if ((err = reader.GetArraySize(ref filters_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			filters.Capacity  = filters_ctn;
			while (filters_ctn > 0)
			{
				DataFilter val = new DataFilter();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.filters.[]', " + err);
					return err;
				}
				filters.Add(val);
				filters_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.filters.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.library.BeginArray', " + err);
				return err;
			}
			int library_ctn = 0;
			if ((err = reader.GetArraySize(ref library_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			library.Capacity  = library_ctn;
			while (library_ctn > 0)
			{
				// Library elements are DataSymbol records and are read in the eighth position,
				// after filters.
				DataSymbol val = new DataSymbol();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.library.[]', " + err);
					return err;
				}
				library.Add(val);
				library_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.library.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.masks.BeginArray', " + err);
				return err;
			}
			int masks_ctn = 0;
			if ((err = reader.GetArraySize(ref masks_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			masks.Capacity  = masks_ctn;
			while (masks_ctn > 0)
			{
				DataMask val = new DataMask();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.masks.[]', " + err);
					return err;
				}
				masks.Add(val);
				masks_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.masks.EndArray', " + err);
				return err;
			}
			if ((err = reader.BeginArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.movie_clips.BeginArray', " + err);
				return err;
			}
			int movie_clips_ctn = 0;
			if ((err = reader.GetArraySize(ref movie_clips_ctn)) != EnumDataIoError.SUCCESS)
			{
				return err;
			}
			movie_clips.Capacity  = movie_clips_ctn;
			while (movie_clips_ctn > 0)
			{
				// movie_clips is read last, closing out the ten entries of the outer array.
				DataMovieClip val = new DataMovieClip();
				if ((err = val.read(reader)) != EnumDataIoError.SUCCESS)
				{
					MetaHelper.LogError("Failed read 'DataLib.movie_clips.[]', " + err);
					return err;
				}
				movie_clips.Add(val);
				movie_clips_ctn -= 1;
			}
			if ((err = reader.EndArray()) != EnumDataIoError.SUCCESS)
			{
				MetaHelper.LogError("Failed read 'DataLib.movie_clips.EndArray', " + err);
				return err;
			}
			return err;
		}

		/// <summary>
		/// The size passed to BeginArray in write; it must track the number of lists handled in
		/// writeFields and readFields.
		/// </summary>
		public int getFieldsCount()
		{
			return 10;
		}

		/// <summary>
		/// Every element is duplicated through its own copyFrom into a newly created object, so
		/// later changes to other's elements do not reach this one. With a null other, reset has
		/// already emptied this object when other.textures throws.
		/// </summary>
		public void copyFrom(DataLib other)
		{
			// Passing this object itself empties every list, because reset clears them before the
			// loops read other's lists, which are the same lists.
			reset();
			// A null source list copies as empty, since the null test ends the loop.
			for (int i = 0; other.textures != null && i < other.textures.Count; ++i)
			{
				DataTexture val = new DataTexture();
				// The new element is filled from the source element; the source's object itself is
				// never stored here.
				val.copyFrom(other.textures[i]);
				textures.Add(val);
			}
			for (int i = 0; other.images != null && i < other.images.Count; ++i)
			{
				DataImage val = new DataImage();
				val.copyFrom(other.images[i]);
				images.Add(val);
			}
			for (int i = 0; other.fonts != null && i < other.fonts.Count; ++i)
			{
				DataFont val = new DataFont();
				val.copyFrom(other.fonts[i]);
				fonts.Add(val);
			}
			for (int i = 0; other.sprite_anims != null && i < other.sprite_anims.Count; ++i)
			{
				DataSpriteAnimation val = new DataSpriteAnimation();
				val.copyFrom(other.sprite_anims[i]);
				sprite_anims.Add(val);
			}
			for (int i = 0; other.layouts != null && i < other.layouts.Count; ++i)
			{
				DataLayout val = new DataLayout();
				val.copyFrom(other.layouts[i]);
				layouts.Add(val);
			}
			for (int i = 0; other.text_fields != null && i < other.text_fields.Count; ++i)
			{
				DataTextField val = new DataTextField();
				val.copyFrom(other.text_fields[i]);
				text_fields.Add(val);
			}
			for (int i = 0; other.filters != null && i < other.filters.Count; ++i)
			{
				DataFilter val = new DataFilter();
				val.copyFrom(other.filters[i]);
				filters.Add(val);
			}
			// library is copied between filters and masks; the copy order does not change the
			// result, since each list is filled on its own.
			for (int i = 0; other.library != null && i < other.library.Count; ++i)
			{
				DataSymbol val = new DataSymbol();
				val.copyFrom(other.library[i]);
				library.Add(val);
			}
			for (int i = 0; other.masks != null && i < other.masks.Count; ++i)
			{
				DataMask val = new DataMask();
				val.copyFrom(other.masks[i]);
				masks.Add(val);
			}
			// The tenth list; a new list field needs matching steps here as well as in reset,
			// writeFields, readFields and getFieldsCount.
			for (int i = 0; other.movie_clips != null && i < other.movie_clips.Count; ++i)
			{
				DataMovieClip val = new DataMovieClip();
				val.copyFrom(other.movie_clips[i]);
				movie_clips.Add(val);
			}
		}
	}
}
